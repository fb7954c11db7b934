using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.ExportData
{
    /// <summary>
    /// Downloads the data gathered for the selected statistics, as the server stores them, in the
    /// way a completed requested report is downloaded.
    /// </summary>
    public class ExportDataAction : MultiSelectionReportAction
    {
        protected override string Permission
        {
            get { return "Export statistics data"; }
        }

        protected override void Execute(IList<BizLogic.BLBase> selectedObjects, BizLogic.IServer server)
        {
            new RequestedReportDownloader(server).Download(selectedObjects.Select(obj => obj.Guid.GetBase()).ToList(), false);
        }

        public override string GetCaption() => "Export data";
    }
}
