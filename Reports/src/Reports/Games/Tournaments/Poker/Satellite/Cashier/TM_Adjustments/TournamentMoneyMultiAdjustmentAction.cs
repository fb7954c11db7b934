/*
 * Mass form of the TM adjustment action. It is enabled only when every selected row is a
 * registered player, and it runs one adjustment flow for all of them.
 */
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
	class TournamentMoneyMultiAdjustmentAction:MultiSelectionReportAction
	{
		public override string GetCaption() => "TM adjustment";

		protected override string Permission => "Make mass TM adjustment";

		/// <summary>
		/// Cast throws if any row is not a BLPlayerSummaryInfo. An empty selection makes All return
		/// true.
		/// </summary>
		protected override bool CheckState(IList<BLBase> selectedObjects) => selectedObjects.Cast<BLPlayerSummaryInfo>().All(UserHelper.IsPlayerRegistered);

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			var infos = selectedObjects.Cast<BLPlayerSummaryInfo>();

			// ToList is called before the logic starts, so the players are collected once into a
			// list.
			new TournamentMoneyAdjustmentActionLogic(
				infos.Select(info => info.Player).ToList(),
				server).Call();
		}
	}
}
