using System;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Filter field of a user's alias: any, with or without an alias, or matching a mask.
    /// </summary>
    [Serializable]
    internal class AliasSelector
    {
        /// <summary>
        /// Built by the report filter factory for the filter's field, set to any alias.
        /// </summary>
        public AliasSelector(SelectorParameters parameters)
        {
        }

        public AliasFilterValue Value { get; set; } = new AliasFilterValue();

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
