using System;
using System.Collections;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// Marks a CollectionMultiSelector field with the values it offers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CollectionSelectorAttribute : Attribute
    {
        public CollectionSelectorAttribute(IEnumerable items)
        {
            Items = items;
        }

        public IEnumerable Items { get; }
    }
}
