/*
 * Holds the search criteria for the list of requested reports (initiator login mask, request and
 * completion date ranges, report type and status) and turns them into a TRequestedReportsFilter
 * for the transport layer. The UI edits the five values through the public properties, whose
 * attributes supply captions and edit masks. GetTransport converts each value with a TLConverter
 * helper and then passes the result to InitFilter before returning it. GetOrderProperties names
 * the properties by their public names, so renaming a property means updating that array as well.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    [Paging]
    [ClassVersionAttribute("1.1")]
    [System.Serializable]
    internal class BLRequestedReportsFilter : BLReportBaseFilter
    {
        #region Private members

        private string adminLoginMask;
        private BLDateTimeRange completed;
        /// <summary>
        /// The two selector fields get their dictionaries from the identifiers in these attributes,
        /// not from code in this class.
        /// </summary>
        [DictionarySelector("DYID_REQUESTED_REPORT_TYPE", true)]
        private ListSelector reportType;
        private BLDateTimeRange requested;
        [DictionarySelector("DYID_REQUESTED_REPORT_STATUS", true)]
        private ListSelector status;

        #endregion

        #region Constructors/Destructors

        protected BLRequestedReportsFilter()
        {
        }

        protected BLRequestedReportsFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor: it hands the SerializationInfo and context to the base
        /// constructor and reads nothing itself.
        /// </summary>
        protected BLRequestedReportsFilter(System.Runtime.Serialization.SerializationInfo si,
                                           System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
        {
        }

        #endregion


        #region Public properties

        /// <summary>
        /// Admin login
        /// </summary>
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.LoginEditMask)]
        [InitiatorDescriptionText(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.Affiliate)]
        public string AdminLoginMask
        {
            get => adminLoginMask;
            set => adminLoginMask = value;
        }

        /// <summary>
        /// Complete date range.
        /// </summary>
        [FilterCategory]
        [DisplayText("Complete date")]
        public BLDateTimeRange Completed
        {
            get => completed;
            set => completed = value;
        }

        /// <summary>
        /// Report type
        /// </summary>
        [FilterCategory]
        [DisplayText("Report type")]
        public ListSelector ReportType
        {
            get => reportType;
            set => reportType = value;
        }

        /// <summary>
        /// Request date range.
        /// </summary>
        [FilterCategory]
        [DisplayText("Request date")]
        public BLDateTimeRange Requested
        {
            get => requested;
            set => requested = value;
        }

        /// <summary>
        /// Status
        /// </summary>
        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get => status;
            set => status = value;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// A new transport object is built on every call, and each criterion is converted on its
        /// own, so an unset criterion is passed to its converter as is. InitFilter runs after the
        /// five criteria are copied, so anything it writes to the transport object lands on top of
        /// them.
        /// </summary>
        public override object GetTransport()
        {
            TRequestedReportsFilter filter = new TRequestedReportsFilter();
            filter.adminLoginMask = TLConverter.PrepareString(adminLoginMask);
            filter.completed = TLConverter.PrepareDateRange(completed, false);
            filter.reportType = TLConverter.PrepareGUIDArray(reportType);
            filter.requested = TLConverter.PrepareDateRange(requested, false);
            filter.status = TLConverter.PrepareGUIDArray(status);
            InitFilter(filter);
            return filter;
        }

        /// <summary>
        /// These strings must match the public property names exactly ("Requested", not the field
        /// requested), because they are plain text and the compiler will not flag a renamed
        /// property.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "Requested", "Completed", "ReportType", "AdminLoginMask", "Status" };
        }

        #endregion
    }
}
