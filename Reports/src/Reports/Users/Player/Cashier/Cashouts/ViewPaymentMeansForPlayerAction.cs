/*
 * Reuses the payment-means action in the player explorer, but requires the explorer-specific edit
 * and view permissions in place of those of the base action.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts
{
	internal class ViewPaymentMeansForPlayerAction : ViewPaymentMeansAction
	{
		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo(new string[2] { "Edit payment means (Player Explorer)", "View payment means (Player Explorer)" });
		}
	}
}
