using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Picks any number of the items of a dictionary that the filter builds itself.
    /// </summary>
    public class MultiSelector<TKey, TValue> : BaseMultiSelector<TKey, TValue>
    {
        public MultiSelector(IReadOnlyDictionary<TKey, TValue> items)
        {
            Init(items.ToDictionary(pair => pair.Key, pair => pair.Value));
        }

        private MultiSelector(MultiSelector<TKey, TValue> selector) : base(selector)
        {
        }

        public override object Clone()
        {
            return new MultiSelector<TKey, TValue>(this);
        }
    }
}
