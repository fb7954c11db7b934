/*
 * Server Explorer variant of the "Mark as deleted" action. It reuses all of the base action's
 * behaviour and only overrides the permission string.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    public class MarkPaymentMeansAsDeletedAction : MarkPaymentMeansAsDeletedBaseAction
    {
        protected override string Permission
        {
            get { return "Mark payment means as deleted (Server Explorer)"; }
        }
    }
}
