/*
 * Server Explorer form of the chargeback payment-means viewer. It declares the Server Explorer
 * view permission and builds the edit-mode flag by negating the result of the Server Explorer edit
 * permission check.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks
{
	internal class ViewPaymentMeansForChargeBackAction : ViewPaymentMeansForChargeBackBaseAction
	{
		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("View payment means (Server Explorer)");
		}

		protected override bool IsEditModeEnabled(IServer server)
		{
			return !PermissionsUtils.Check("Edit payment means (Server Explorer)", server);
		}
	}
}
