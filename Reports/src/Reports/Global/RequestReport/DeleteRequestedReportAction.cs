/*
 * Deletes requested reports in bulk. Only reports that are Selected, Completed or Error are kept
 * from the selection. The user confirms with a single or counted message, and one asynchronous
 * call sends all their ids to the server.
 */
using System.Linq;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport
{
    class DeleteRequestedReportAction : SimpleReportAction<BLRequestedReport>
    {
        public override string GetCaption()
        {
            return "Delete report";
        }

        protected override string Permission
        {
            get
            {
                return "Delete requested report";
            }
        }

        /// <summary>
        /// Processing reports fail this test, so they are never sent for deletion; the cancel
        /// command handles them instead.
        /// </summary>
        private bool Check( BLRequestedReport requestedReport )
        {
            RequestedReportStatus status = requestedReport.Status;

            return status == RequestedReportStatus.Selected ||
                   status == RequestedReportStatus.Completed ||
                   status == RequestedReportStatus.Error;
        }

        protected override IReadOnlyList<BLRequestedReport> GetExecutableObjects( IEnumerable<BLRequestedReport> objects, IServer server )
        {
            return objects.Where( Check ).ToList();
        }

        protected override string GetSingleMessage( BLRequestedReport singleObject )
        {
            return "Do you want to delete the selected report?";
        }

        /// <summary>
        /// The count comes from the list passed in; a list of 3 reports gives "Do you want to
        /// delete 3 selected reports?".
        /// </summary>
        protected override string GetMultiMessage( IReadOnlyList<BLRequestedReport> objects )
        {
            return $"Do you want to delete {objects.Count} selected reports?";
        }

        protected override void Execute( IReadOnlyList<BLRequestedReport> objects, IServer server )
        {
            // All ids go in one array in a single request rather than one call per report.
            SimplifiedServiceCall.AsyncCall( MethodIdCM.DELETE_REQUESTED_REPORTS, server, new object[ ] { TLConverter.PrepareGUIDArray( objects ) }, typeof( BLRequestedReport ) );
        }
    }
}
