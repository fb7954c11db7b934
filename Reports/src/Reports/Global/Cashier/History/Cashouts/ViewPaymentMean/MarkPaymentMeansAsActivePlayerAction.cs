/*
 * Player Explorer variant of "Mark as active". It changes only the permission string.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    public class MarkPaymentMeansAsActivePlayerAction : MarkPaymentMeansAsActiveBaseAction
    {
        protected override string Permission
        {
            get { return "Mark payment means as active (Player Explorer)"; }
        }
    }
}
