/*
 * Single-selection action that resets one player's play money balance. It is enabled only when the
 * selected player summary belongs to an enabled player. Running it creates a
 * ResetPlayerPlayMoneyBalanceActionLogic for that player and the summary's own server, then calls
 * it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

using Properties = Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney
{
    internal class ResetPlayMoneyWalletsAction : SingleSelectionAction
    {
        #region Overrides of AdminTerminalAction

        public override string GetCaption()
        {
            return Properties.Resources.RESET_PLAY_MONEY_BALANCE;
        }

        /// <summary>
        /// This permission text covers the Player Explorer entry point; the multi-selection action
        /// checks a separate Server Explorer permission.
        /// </summary>
        protected override string Permission => "Reset play money balance (Player Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            // The selection must be a BLPlayerSummaryInfo; any other BLBase makes this cast throw
            // InvalidCastException.
            var playerInfo = (SummaryInfo.BLPlayerSummaryInfo)selectedObject;
            return Users.Common.UserHelper.IsPlayerEnabled(playerInfo);
        }

        #endregion

        protected override void Execute(BLBase selectedObject)
        {
            var playerInfo = (SummaryInfo.BLPlayerSummaryInfo)selectedObject;
            // The server comes from the summary info rather than from an outside argument.
            ResetPlayerPlayMoneyBalanceActionLogic resetPlayerPlayMoneyBalanceActionLogic = new ResetPlayerPlayMoneyBalanceActionLogic(playerInfo.Player, playerInfo.Server);
            resetPlayerPlayMoneyBalanceActionLogic.Call();
        }
    }
}
