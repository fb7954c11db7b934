using System;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter
{
    /// <summary>
    /// Names what a filter field's uploaded list of values is matched against.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class QueryFilterSelectorAttribute : Attribute
    {
        public QueryFilterSelectorAttribute(QueryFilterTypeKey key)
        {
            Key = key;
        }

        public QueryFilterTypeKey Key { get; }
    }
}
