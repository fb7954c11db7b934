using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.CommManagers.DictionaryService
{
    /// <summary>
    /// The items a dictionary service call returned, and whether it succeeded.
    /// </summary>
    public class DictionaryServiceResult<T>
    {
        public DictionaryServiceResult(bool isLoaded, IReadOnlyList<T> objects)
        {
            IsLoaded = isLoaded;
            Objects = objects;
        }

        public bool IsLoaded { get; }

        public IReadOnlyList<T> Objects { get; }
    }
}
