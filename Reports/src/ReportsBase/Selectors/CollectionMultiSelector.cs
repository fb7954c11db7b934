using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// Picks any number of the values that the field's [CollectionSelector] offers; nothing
    /// selected means no restriction.
    /// </summary>
    [Serializable]
    public class CollectionMultiSelector
    {
        private List<object> selected = new List<object>();

        public CollectionMultiSelector(SelectorParameters parameters)
        {
            Items = ((CollectionSelectorAttribute)parameters.Attribute).Items.Cast<object>().ToList();
        }

        public IReadOnlyList<object> Items { get; }

        /// <summary>
        /// The selected values, in the order of the offered ones; values not offered are ignored.
        /// </summary>
        public IReadOnlyList<object> Selected
        {
            get { return selected; }
            set { selected = Items.Where((value ?? new object[0]).Contains).ToList(); }
        }

        public override string ToString()
        {
            return string.Join(", ", selected);
        }
    }
}
