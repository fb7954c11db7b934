using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// The items a checked list offers and the keys checked among them.
    /// </summary>
    public class CheckedComboDictionaryItems<T> : List<ComboDictionaryItem<T>>
    {
        public CheckedComboDictionaryItems(IEnumerable<ComboDictionaryItem<T>> items) : base(items)
        {
        }

        public IList<T> CheckedKeys { get; set; } = new List<T>();
    }
}
