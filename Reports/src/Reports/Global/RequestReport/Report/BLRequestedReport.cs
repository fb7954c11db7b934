/*
 * Turns one requested report from the server into a list row: the request and completion dates,
 * type, initiator, status and a view of the filter used. The constructors that take no transport
 * leave every property at its default. With a transport, the base constructor runs first, and if
 * it marked the object as having errors, none of the fields are read. The status is kept as
 * display text and as an enum for code that compares it.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    /// <summary>
    /// A row of the requested reports list: what was requested, by whom, with which filter, and
    /// how far the server got with it.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLRequestedReport : BLReportBase
    {
        public BLRequestedReport()
        {
        }

        public BLRequestedReport(IServer server) : base(server)
        {
        }

        public BLRequestedReport(TRequestedReport transport, IServer server) : base(transport, server)
        {
            // The base constructor has marked this transport as faulty, so the fields are not read
            // and every property stays null.
            if (StatusState == ObjectStatus.WithErrors)
                return;
            Requested = transport.requested;
            Completed = transport.completed;
            // The report type becomes a selector over the server's requested report type
            // dictionary.
            ReportType = TLConverter.GetTypesSelector("DYID_REQUESTED_REPORT_TYPE", server, transport.reportType);
            // Only the initiator's login is kept. With no initiator it is null.
            Initiator = transport.initiator?.login;
            // The same status value feeds both this display text and the enum two lines below.
            StatusString = TLConverter.GetDictionaryValueByKey("DYID_REQUESTED_REPORT_STATUS", transport.status, server);
            Status = new RequestedReportStatusEnumConverter(Constants.RequestedReportStatuses).CreateEnum(transport.status);
            // The view's concrete type comes from the factory, based on the transport's filter.
            FilterView = BLBaseReportFilterView.Create(transport.filter, server);
        }

        [CommonCategory]
        [DisplayText("Request date")]
        public DateTime? Requested { get; }

        [CommonCategory]
        [DisplayText("Complete date")]
        public DateTime? Completed { get; }

        [CommonCategory]
        [DisplayText("Report type")]
        public TypesSelector ReportType { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        public string Initiator { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string StatusString { get; }

        [CommonCategory]
        [DisplayText("Filter")]
        public BLBaseReportFilterView FilterView { get; }

        /// <summary>
        /// No display attributes and not in the column order, so it is not shown as a column. The
        /// displayed status is StatusString.
        /// </summary>
        public RequestedReportStatus Status { get; }

        public override string GetCaption()
        {
            return "Requested reports list";
        }

        public override string[] GetOrderProperties()
        {
            // Sets the column order. The Status enum is not part of it.
            return new[] { nameof(Requested), nameof(Completed), nameof(ReportType), nameof(Initiator), nameof(StatusString), nameof(FilterView) };
        }
    }
}
