/*
 * Player Explorer form of the chargeback payment-means viewer. It declares both Player Explorer
 * payment-means permissions and builds the edit-mode flag by negating the Player Explorer edit
 * permission check.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks
{
	internal class ViewPaymentMeansForPlayerChargeBackAction : ViewPaymentMeansForChargeBackBaseAction
	{
		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo(new string[]
			{
				"Edit payment means (Player Explorer)",
				"View payment means (Player Explorer)"
			});
		}

		protected override bool IsEditModeEnabled(IServer server)
		{
			return !PermissionsUtils.Check("Edit payment means (Player Explorer)", server);
		}
	}
}
