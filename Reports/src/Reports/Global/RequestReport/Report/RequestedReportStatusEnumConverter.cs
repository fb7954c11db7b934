/*
 * Maps the four RequestedReportStatus values to the GUIDs held by a BLRequestedReportStatuses
 * instance, and the GuidEnumConverter base works from that table. The statuses object is read only
 * in the constructor, so a null argument throws there.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    internal class RequestedReportStatusEnumConverter
        : GuidEnumConverter<RequestedReportStatus>
    {
        public RequestedReportStatusEnumConverter(BLRequestedReportStatuses requestedReportStatuses) : base(new Dictionary<RequestedReportStatus, BLBaseGUID>
        {
            { RequestedReportStatus.Canceled, requestedReportStatuses.Canceled },
            { RequestedReportStatus.Completed, requestedReportStatuses.Completed },
            { RequestedReportStatus.Error, requestedReportStatuses.Error },
            { RequestedReportStatus.Processing, requestedReportStatuses.Processing }
        })
        {
        }
    }
}
