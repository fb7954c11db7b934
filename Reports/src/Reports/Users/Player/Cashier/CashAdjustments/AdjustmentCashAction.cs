/*
 * Provides the "Cash adjustment" action for a single selected row in the player explorer. It needs
 * its own permission, and it is enabled only when the row's player is registered. When run, it
 * opens the cash adjustment flow for that one player on the row's own server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
	internal class AdjustmentCashAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Cash adjustment";
		}

		protected override string Permission
		{
			get
			{
				return "Make player cash adjustment (Player Explorer)";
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
			// Uses the server carried by the row itself rather than one passed in. Execute has no
			// server parameter in the single-selection form.
			new CashAdjustmentActionLogic(listItem.Player, listItem.Server).Call();
		}
	}
}
