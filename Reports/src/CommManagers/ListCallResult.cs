/*
 * Holds the objects a server call returned together with a flag telling whether the call loaded at
 * all.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// The objects a server call produced, and whether it succeeded.
    /// </summary>
    public class ListCallResult<T>
    {
        /// <summary>
        /// One shared instance per T with IsLoaded false, marking a call that did not load rather
        /// than an answer that was empty.
        /// </summary>
        public static ListCallResult<T> EmptyList { get; } = new ListCallResult<T>(false, new T[0]);

        /// <summary>
        /// Counts as loaded even when the list is empty.
        /// </summary>
        public ListCallResult(IReadOnlyList<T> objects)
            : this(true, objects)
        {
        }

        public ListCallResult(bool isLoaded, IReadOnlyList<T> objects)
        {
            IsLoaded = isLoaded;
            Value = objects;
        }

        public bool IsLoaded { get; }

        public IReadOnlyList<T> Value { get; }
    }
}
