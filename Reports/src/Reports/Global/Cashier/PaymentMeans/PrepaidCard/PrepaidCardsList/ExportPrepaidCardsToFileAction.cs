/*
 * Menu action that exports the prepaid card list to a CSV file through
 * ExportPrepaidCardsToFileActionLogic.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class ExportPrepaidCardsToFileAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Export to file";
        }

        protected override string Permission
        {
            get { return "Export list of prepaid cards to file (Server Explorer)"; }
        }

        protected override void Execute( IList< BLBase > selectedObjects, IServer server )
        {
            // The selected objects are not passed on; the export request uses a new, unfilled
            // filter.
            new ExportPrepaidCardsToFileActionLogic( server ).Call();
        }
    }
}
