/*
 * Exports completed requested reports as CSV by setting IsXls to false for the shared download
 * action.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport
{
    class DownloadAsCsvRequestedReportAction : DownloadRequestedReportAction
    {
        public override string GetCaption()
        {
            return "Download as CSV";
        }

        protected override bool IsXls
        {
            get
            {
                return false;
            }
        }
    }
}
