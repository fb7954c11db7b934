using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter
{
    /// <summary>
    /// A filter value typed in (a mask such as "john*"), or a list of values uploaded to the
    /// server, known by its filter id; an uploaded list takes the place of the typed value.
    /// </summary>
    public class UploadFilterData<T>
    {
        public UploadFilterData(SelectorParameters parameters)
            : this(((QueryFilterSelectorAttribute)parameters.Attribute).Key)
        {
        }

        public UploadFilterData(QueryFilterTypeKey key)
        {
            Key = key;
        }

        public QueryFilterTypeKey Key { get; }

        public T Value { get; set; }

        /// <summary>
        /// The id of the uploaded list; null when the value is typed in.
        /// </summary>
        public BLBaseGUID FilterGuid { get; set; }

        public override string ToString()
        {
            return FilterGuid != null ? "Uploaded list" : Value?.ToString() ?? string.Empty;
        }
    }
}
