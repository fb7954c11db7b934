/*
 * Player Explorer action that opens a tournament money adjustment for one selected player, and is
 * enabled only for registered players.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
	class AdjustTournamentMoneyAction : SingleSelectionAction
	{
		public override string GetCaption() => "TM adjustment";

		protected override string Permission => "Make TM adjustment (Player Explorer)";

		/// <summary>
		/// The cast throws if the selected object is not a BLPlayerSummaryInfo.
		/// </summary>
		protected override bool CheckState(BLBase selectedObject) => UserHelper.IsPlayerRegistered((BLPlayerSummaryInfo)selectedObject);

		protected override void Execute(BLBase selectedObject)
		{
			var player = (BLPlayerSummaryInfo)selectedObject;
			// Hands the player and its server to the shared adjustment flow and starts it.
			new TournamentMoneyAdjustmentActionLogic(player.Player, player.Server).Call();
		}
	}
}
