/*
 * Single-selection action that resets one player's cash balance. It is enabled only for an enabled
 * player, and running it builds a ResetPlayerTokensBalanceActionLogic for the selected summary's
 * player and server, then calls it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

using Properties = Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens
{
    internal class ResetTokensAction : SingleSelectionAction
    {
        #region Overrides of AdminTerminalAction

        public override string GetCaption()
        {
            return Properties.Resources.RESET_CASH_BALANCE;
        }

        /// <summary>
        /// Player Explorer permission; the multi-selection action uses a separate Server Explorer
        /// text.
        /// </summary>
        protected override string Permission => "Reset cash balance (Player Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            // Throws InvalidCastException if the selection is not a BLPlayerSummaryInfo.
            var playerInfo = (SummaryInfo.BLPlayerSummaryInfo)selectedObject;
            return Users.Common.UserHelper.IsPlayerEnabled(playerInfo);
        }

        #endregion

        protected override void Execute(BLBase selectedObject)
        {
            var playerInfo = (SummaryInfo.BLPlayerSummaryInfo)selectedObject;
            // The server is taken from the summary info, so the reset targets the server that
            // player belongs to.
            ResetPlayerTokensBalanceActionLogic resetPlayerTokensBalanceActionLogic = new ResetPlayerTokensBalanceActionLogic(playerInfo.Player, playerInfo.Server);
            resetPlayerTokensBalanceActionLogic.Call();
        }
    }
}
