/*
 * Shared base for services that reset player balances. At construction it picks a currency input
 * mask from the client settings. It reports each player's available cash as the balance. It saves
 * by sending the ids from GetUserIds, the amount's wallet, the amount and the comment to the
 * cashier repository's ResetWallets call. Subclasses supply only the wallet attributes and the
 * multi-wallet flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance
{
    internal abstract class BaseResetPlayersBalanceService : BasePlayerAdjustmentService
    {
        protected BaseResetPlayersBalanceService(IReadOnlyList<Users.Common.BLPlayer> players, IServer server) : base(players, server)
        {
            // The setting is read once per service instance, so changing IsShowAllDecimals later
            // does not alter the mask of a service already built.
            bool isShowAllDecimals = ClientSettingsConfig.Instance.IsShowAllDecimals;
            currencyMask = isShowAllDecimals ? LocalValidityMasks.Currency4 : LocalValidityMasks.Currency;
        }

        protected override Money GetBalance(BLPlayerBalance playerBalance)
        {
            // Available cash is the figure every reset subclass reports as the player's current
            // balance; tournament money is not used here.
            return playerBalance.AvailableCashBalance;
        }

        protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
        {
            // The target wallet is taken from the amount itself, so the amount must already carry
            // the wallet to reset.
            return playerCashierRepository.ResetWallets(GetUserIds(), amount.Wallet, amount, comment);
        }
    }
}
