using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Filter field of a user's alias: any, with or without an alias, or matching a mask.
    /// </summary>
    [Serializable]
    internal class AliasSelector
    {
        public AliasFilterValue Value { get; set; } = new AliasFilterValue();

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
