/*
 * Approves a player cashout under Player Explorer permissions: one permission is declared for the
 * action and a separate one is named for viewing payment means, while the approval itself comes
 * from CashoutApproveAction.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class ApprovePlayerCashoutAction : CashoutApproveAction
    {
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new[] { "Approve player cashout (Player Explorer)" });
        }

        protected override string ViewPaymentMeansPermission
        {
            get { return "View payment means (Player Explorer)"; }
        }
    }
}
