/*
 * Adjustment service for tournament money over one or more players. It reads each player's
 * TournamentMoney as the balance and limits wallets to the General attribute set. It saves by
 * packing the amount, comment and user ids into BLSetPlayerTournamentMoneyAdjustmentArgs for the
 * repository's SetTournamentMoneyAdjustment call. Unlike the reset base, its constructor sets no
 * currency mask.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.TMAdjustment
{
    internal class PlayerTournamentMoneyAdjustmentService : BasePlayerAdjustmentService
    {
        public PlayerTournamentMoneyAdjustmentService(IReadOnlyList<Users.Common.BLPlayer> players, IServer server): base(players, server)
        {
        }

        #region Overrides of BasePlayerAdjustmentService

        protected override Money GetBalance(BLPlayerBalance playerBalance)
        {
            return playerBalance.TournamentMoney;
        }

        /// <summary>
        /// Uses the predefined General attribute set rather than building flags as the reset
        /// services do.
        /// </summary>
        protected override WalletAttributes WalletAttributes => WalletAttributes.General;

        protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
        {
            // No wallet is passed separately here, unlike the reset save; the args object carries
            // amount, comment and ids together.
            BLSetPlayerTournamentMoneyAdjustmentArgs args = new BLSetPlayerTournamentMoneyAdjustmentArgs(amount, comment, GetUserIds());
            return playerCashierRepository.SetTournamentMoneyAdjustment(args);
        }
        #endregion
    }
}
