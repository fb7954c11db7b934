/*
 * Provides the player-level deposit-limits edit action for a selected BLDepositLimitsForPlayer. It
 * checks the player-explorer permission on the object's server. On success it runs the edit logic
 * with the owning user and the current report context; otherwise it only opens the object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
	internal class EditDepositLimitsForPlayerAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Edit deposit limits";
		}

		protected override string Permission
		{
			get { return "Edit player deposit limits (Player Explorer)"; }
		}

		/// <summary>
		/// The action's state follows UserHelper.IsPlayerEnabled for the user that owns these
		/// limits. The cast requires the selection to be a BLDepositLimitsForPlayer.
		/// </summary>
		protected override bool CheckState(BLBase selectedObject)
		{
			return UserHelper.IsPlayerEnabled(((BLDepositLimitsForPlayer)selectedObject).User);
		}

		/// <summary>
		/// This overload receives the controller so the edit logic can be given
		/// controller.CurrentReportContext together with the player's User.
		/// </summary>
		protected override void Execute(BLBase selectedObject, IController controller)
		{
			var depositLimits = (BLDepositLimitsForPlayer)selectedObject;
			var server = depositLimits.Server;
			if (PermissionsUtils.Check(GetPermissions(), server))
				new DepositLimitsActionLogic(depositLimits, depositLimits.User, server, controller.CurrentReportContext)
					.Call();
			else
				OpenObjectManager.Instance.OpenObject(depositLimits);
		}
	}
}
