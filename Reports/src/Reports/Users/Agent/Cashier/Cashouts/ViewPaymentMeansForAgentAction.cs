/*
 * Reuses the payment-means view action for the agent explorer, overriding only the permissions it
 * declares: the agent-explorer view and edit payment-means names.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;

    internal class ViewPaymentMeansForAgentAction : ViewPaymentMeansAction
    {
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new[] { "View payment means (Agent Explorer)", "Edit payment means (Agent Explorer)" });
        }
    }
}
