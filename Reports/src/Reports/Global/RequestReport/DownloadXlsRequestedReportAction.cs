/*
 * Exports completed requested reports as XLSX by setting IsXls to true for the shared download
 * action.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport
{
    class DownloadXlsRequestedReportAction : DownloadRequestedReportAction
    {
        public override string GetCaption()
        {
            return "Download as XLSX";
        }

        protected override bool IsXls
        {
            get
            {
                return true;
            }
        }
    }
}
