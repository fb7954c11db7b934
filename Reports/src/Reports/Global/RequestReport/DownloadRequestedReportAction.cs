/*
 * Base for the download commands. A subclass only picks the file format through IsXls. This class
 * enables the command when at least one selected report is Completed and downloads only those
 * reports.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport
{
    abstract class DownloadRequestedReportAction : MultiSelectionReportAction
    {
        protected override string Permission
        {
            get
            {
                return "Requested report export data";
            }
        }

        protected abstract bool IsXls
        {
            get;
        }

        protected override bool CheckState( IList<BLBase> selectedObjects )
        {
            return GetCompletedReports( selectedObjects ).Any();
        }

        /// <summary>
        /// Casts every selected object, so a selection containing anything other than
        /// BLRequestedReport throws InvalidCastException once it is enumerated.
        /// </summary>
        private static IEnumerable<BLRequestedReport> GetCompletedReports( IList<BLBase> reports )
        {
            return reports.Cast<BLRequestedReport>().Where(
                report => report.Status == RequestedReportStatus.Completed
            );
        }

        protected override void Execute( IList<BLBase> selectedObjects, IServer server )
        {
            // Other statuses are dropped silently: if 3 reports are selected and 2 of them are
            // Completed, 2 are downloaded.
            var reportIds = GetCompletedReports( selectedObjects )
                .Select( requestedReport => requestedReport.Guid ).ToList();

            new RequestedReportDownloader( server ).Download( reportIds, IsXls );
        }
    }
}
