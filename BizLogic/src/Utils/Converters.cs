using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Utils
{
    /// <summary>
    /// Conversions between collections.
    /// </summary>
    public static class Converters
    {
        /// <summary>
        /// The same items as a typed list; an item of another type throws InvalidCastException.
        /// </summary>
        public static IList<T> ToGenericList<T>(IEnumerable items)
        {
            return items.Cast<T>().ToList();
        }
    }
}
