/*
 * Player Explorer variant that replaces only the declared permissions, using the Player Explorer
 * view and edit pair. The selection check and the opening of the record are inherited unchanged.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	internal class ViewPaymentMeansPlayerAction : ViewPaymentMeansAction
	{
		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo(new string[]
			{
				"View payment means (Player Explorer)",
				"Edit payment means (Player Explorer)"
			});
		}
	}
}
