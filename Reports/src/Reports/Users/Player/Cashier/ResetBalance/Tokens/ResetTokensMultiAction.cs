/*
 * Multi-selection cash balance reset. It is enabled only when every selected summary is for an
 * enabled player. On execution it collects all selected players into a list and passes them, with
 * the server given by the caller, to one ResetPlayerTokensBalanceActionLogic call.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

using System.Linq;

using Properties = Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens
{
    internal class ResetTokensMultiAction : MultiSelectionReportAction
    {
        #region Overrides of AdminTerminalAction

        public override string GetCaption()
        {
            return Properties.Resources.RESET_CASH_BALANCE;
        }

        protected override string Permission => "Reset cash balance (Server Explorer)";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            IEnumerable<SummaryInfo.BLPlayerSummaryInfo> playerInfos = selectedObjects.Cast<SummaryInfo.BLPlayerSummaryInfo>();
            // An empty selection passes this check, because All returns true when there is nothing
            // to test; evaluation stops at the first disabled player.
            return playerInfos.All(UserHelper.IsPlayerEnabled);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            IEnumerable<SummaryInfo.BLPlayerSummaryInfo> playerInfos = selectedObjects.Cast<SummaryInfo.BLPlayerSummaryInfo>();
            // Select is lazy; the following ToList materialises it into the read-only list the
            // logic constructor expects.
            IEnumerable<BLPlayer> players = playerInfos.Select(playerInfo => playerInfo.Player);
            ResetPlayerTokensBalanceActionLogic resetPlayerTokensBalanceActionLogic = new ResetPlayerTokensBalanceActionLogic(players.ToList(), server);
            resetPlayerTokensBalanceActionLogic.Call();
        }

        #endregion
    }
}
