/*
 * Agent Explorer variant of the "Mark as active" action. It differs from its base only in the
 * permission string it returns.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    public class MarkPaymentMeansAsActiveAgentAction : MarkPaymentMeansAsActiveBaseAction
    {
        protected override string Permission
        {
            get { return "Mark payment means as active (Agent Explorer)"; }
        }
    }
}
