/*
 * Provides the "Edit deposit limits" action for one selected deposit-limits object. A user who
 * passes the permission check on that object's server gets the edit logic; any other user gets the
 * object opened instead.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
	internal class EditDepositLimitsAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Edit deposit limits";
		}

		protected override string Permission
		{
			get { return "Edit deposit limits (Server Explorer)"; }
		}

		/// <summary>
		/// The cast requires the selection to be a BLDepositLimits. The server taken from the
		/// selection is used for both the permission check and the edit logic.
		/// </summary>
		protected override void Execute(BLBase selectedObject)
		{
			var server = selectedObject.Server;
			if (PermissionsUtils.Check(GetPermissions(), server))
				new DepositLimitsActionLogic((BLDepositLimits)selectedObject, server).Call();
			else
				OpenObjectManager.Instance.OpenObject(selectedObject);
		}
	}
}
