using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Filter of a report: its fields are edited by the admin and GetTransport turns them into
    /// the transport filter that the report's loading method takes (null: the method takes none).
    /// Saved filters keep their fields through serialization.
    /// </summary>
    [Serializable]
    public abstract class BLReportBaseFilter : ISerializable, BizLogic.Interfaces.ITransportable, BizLogic.Interfaces.IValidity
    {
        [NonSerialized]
        private IServer server;
        [NonSerialized]
        private long? firstRecord;
        [NonSerialized]
        private long? maxCountRecord;

        protected BLReportBaseFilter()
        {
        }

        protected BLReportBaseFilter(IServer server)
        {
            this.server = server;
            // Built here, so that a filter's constructor can preselect items of its selectors.
            ReportsBase.ReportFilterFactory.InitSelectors(this, server);
        }

        /// <summary>
        /// Restores the serializable fields of every class of the filter.
        /// </summary>
        protected BLReportBaseFilter(SerializationInfo si, StreamingContext ctx)
        {
            MemberInfo[] members = FormatterServices.GetSerializableMembers(GetType(), ctx);
            object[] values = members.Select(member => si.GetValue(Name(member), ((FieldInfo)member).FieldType)).ToArray();
            FormatterServices.PopulateObjectMembers(this, members, values);
        }

        public IServer Server
        {
            get { return server; }
            set { server = value; }
        }

        /// <summary>
        /// The page a caller asks for itself; when unset the report asks for its first page.
        /// </summary>
        public long? FirstRecord
        {
            get { return firstRecord; }
            set { firstRecord = value; }
        }

        public long? MaxCountRecord
        {
            get { return maxCountRecord; }
            set { maxCountRecord = value; }
        }

        public virtual object GetTransport()
        {
            return null;
        }

        /// <summary>
        /// Names of the filter fields in display order; null shows them in declaration order.
        /// </summary>
        public virtual string[] GetOrderProperties()
        {
            return null;
        }

        /// <summary>
        /// The name of the property that the expression reads, for GetOrderProperties.
        /// </summary>
        protected static string PropertyName<T>(Expression<Func<T>> property)
        {
            return ((MemberExpression)property.Body).Member.Name;
        }

        /// <summary>
        /// The input rule of an edit mask, as the server's expression checks give it.
        /// </summary>
        public virtual ValidityData GetValidityData(EditMaskKeys key)
        {
            return BLExpressionsValidityCheck.GetValidityData(key, SessionDataCache.Instance[Server].Constants.ExpValCheck);
        }

        /// <summary>
        /// Whether the report can be loaded with this filter; a report whose filter is not
        /// appliable sends no request.
        /// </summary>
        public virtual bool IsAppliable()
        {
            return true;
        }

        /// <summary>
        /// Fills the fields that the classes of the filter share into the transport filter.
        /// </summary>
        /// <summary>
        /// The id that the report's last load gave its query (sent as queryId); a report opened
        /// below it names that query.
        /// </summary>
        public string QueryId { get; set; }

        protected virtual TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            baseFilter.queryId = QueryId;
            if (maxCountRecord != null)
            {
                baseFilter.firstRecord = firstRecord;
                baseFilter.maxCountRecord = maxCountRecord;
            }
            return baseFilter;
        }

        /// <summary>
        /// Puts an uploadable value into its transport: the uploaded list's id, or the typed value
        /// in the transport's own value field.
        /// </summary>
        protected void SetUploadFilterData<T>(UploadFilterData<T> data, TUploadableFilterGuid transport)
        {
            if (data == null || transport == null)
                return;
            transport.filterGuid = data.FilterGuid?.CreateTransport();
            FieldInfo valueField = transport.GetType().GetFields()
                .FirstOrDefault(field => field.DeclaringType != typeof(TUploadableFilterGuid) && field.FieldType.IsAssignableFrom(typeof(T)));
            valueField?.SetValue(transport, data.FilterGuid == null ? data.Value : default(T));
        }

        protected void SetUploadFilterData<TTransport, T>(UploadFilterData<T> data, TTransport transport)
            where TTransport : TUploadableFilterGuid
        {
            SetUploadFilterData<T>(data, transport);
        }

        protected void SetUploadFilterData(UploadFilterData<string> data, ref TGuid filterGuid, ref string value)
        {
            filterGuid = data?.FilterGuid?.CreateTransport();
            value = data?.FilterGuid == null ? data?.Value : null;
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            MemberInfo[] members = FormatterServices.GetSerializableMembers(GetType(), context);
            object[] values = FormatterServices.GetObjectData(this, members);
            for (int i = 0; i < members.Length; i++)
                info.AddValue(Name(members[i]), values[i]);
        }

        private static string Name(MemberInfo member)
        {
            return member.DeclaringType.Name + "." + member.Name;
        }
    }
}
