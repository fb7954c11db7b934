/*
 * Multi-selection counterpart of the play money reset. It is enabled only when every selected
 * player summary is for an enabled player. On execution it gathers each summary's player into one
 * list and runs a single ResetPlayerPlayMoneyBalanceActionLogic for the whole group against the
 * server passed in.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

using Properties = Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney
{
    internal class ResetPlayMoneyWalletsMultiAction : MultiSelectionReportAction
    {
        #region Overrides of MultiSelectionReportAction

        public override string GetCaption()
        {
            return Properties.Resources.RESET_PLAY_MONEY_BALANCE;
        }

        protected override string Permission => "Reset play money balance (Server Explorer)";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            IEnumerable<SummaryInfo.BLPlayerSummaryInfo> playerInfos = selectedObjects.Cast<SummaryInfo.BLPlayerSummaryInfo>();
            // All returns true for an empty selection and stops at the first disabled player;
            // because Cast is lazy, a selected item that is not a summary throws only when All
            // reaches it.
            return playerInfos.All(UserHelper.IsPlayerEnabled);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            IEnumerable<SummaryInfo.BLPlayerSummaryInfo> playerInfos = selectedObjects.Cast<SummaryInfo.BLPlayerSummaryInfo>();
            IEnumerable<Users.Common.BLPlayer> players = playerInfos.Select(playerInfo => playerInfo.Player);
            // ToList turns the lazy Select into the IReadOnlyList the constructor needs; one logic
            // call covers all selected players.
            ResetPlayerPlayMoneyBalanceActionLogic resetPlayerPlayMoneyBalanceActionLogic = new ResetPlayerPlayMoneyBalanceActionLogic(players.ToList(), server);
            resetPlayerPlayMoneyBalanceActionLogic.Call();
        }

        #endregion
    }
}
