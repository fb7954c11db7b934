/*
 * Flips a wallet's visibility on the server. The call carries the player, the wallet type and the
 * opposite of the current Visible flag, and the report reloads once the answer has loaded.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Wallet
{
    /// <summary>
    /// Hides a visible wallet from the player or shows a hidden one, then reloads the wallets
    /// report.
    /// </summary>
    internal class SetUserWalletVisibilityActionLogic
    {
        private readonly BLPlayerWallet wallet;
        private readonly IReportContext reportContext;

        public SetUserWalletVisibilityActionLogic(BLPlayerWallet wallet, IReportContext reportContext)
        {
            this.wallet = wallet;
            this.reportContext = reportContext;
        }

        public void Call()
        {
            // The new value is derived from the wallet object as it is; for example, a wallet with
            // Visible true is sent with false, which hides it.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYER_WALLET_VISIBILITY, wallet.Server,
                new object[] { wallet.PlayerGuid, wallet.WalletType, !wallet.Visible },
                (sender, args) =>
                {
                    // Only a loaded answer reloads the report, so the new Visible value appears
                    // only after the server took the change.
                    if (args.IsLoaded)
                    {
                        reportContext.ReloadReport();
                    }
                });
        }
    }
}
