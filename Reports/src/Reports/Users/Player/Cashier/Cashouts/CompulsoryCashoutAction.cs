/*
 * Provides the "Compulsory cashout" action for a single selected player row. It needs its own
 * permission and is enabled only for registered players. When run, it opens the cashout approval
 * logic for that player, together with the payment-means permission name.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts
{
	internal class CompulsoryCashoutAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Compulsory cashout";
		}

		protected override string Permission
		{
			get
			{
				return "Make compulsory cashout (Player Explorer)";
			}
		}

		/// <summary>
		/// The selected object must be a BLPlayerSummaryInfo; the cast throws otherwise.
		/// </summary>
		protected override bool CheckState(BLBase selectedObject)
		{
			return UserHelper.IsPlayerRegistered((Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.BLPlayerSummaryInfo)(object)selectedObject);
		}

		protected override void Execute(BLBase selectedObject)
		{
			Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.BLPlayerSummaryInfo listItem = (Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.BLPlayerSummaryInfo)(object)selectedObject;
			// The string given is the permission name for viewing payment means, which the
			// approval logic receives with the player and the row's server.
			new CashoutApproveActionLogic(listItem.Player, "View payment means (Player Explorer)", listItem.Server).Call();
		}
	}
}
