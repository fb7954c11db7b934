/*
 * Provides "Edit payment system settings" for a selected report row. It requires the permission of
 * the same name and passes the row's PaymentSystemId and server to
 * EditPaymentSystemSettingsActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
	internal class EditPaymentSystemSettingsAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Edit payment system settings";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Edit payment system settings");
		}

		/// <summary>
		/// The cast requires the selection to be a BLPaymentSystemSettingsRow.
		/// </summary>
		protected override void Execute(BLBase selectedObject)
		{
			new EditPaymentSystemSettingsActionLogic(((BLPaymentSystemSettingsRow)selectedObject).PaymentSystemId,
				selectedObject.Server).Call();
		}
	}
}
