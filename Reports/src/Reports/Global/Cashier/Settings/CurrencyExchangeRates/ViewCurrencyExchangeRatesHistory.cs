/*
 * Adds a single-selection action captioned "View history", gated by its own permission string,
 * that opens the audit log for the one selected object through the controller's links manager
 * under the "AUDIT_LOG_LINK" key.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    public class ViewCurrencyExchangeRatesHistory : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View history";
        }

        protected override string Permission
        {
            get { return "View currency exchange rates history"; }
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            controller.LinksManager.Goto(new BLBase[] { selectedObject }, "AUDIT_LOG_LINK");
        }
    }
}
