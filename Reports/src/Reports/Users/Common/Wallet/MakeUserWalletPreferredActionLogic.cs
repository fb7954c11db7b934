/*
 * Sends the make-preferred call for the wallet's player and wallet type to the wallet's server,
 * and reloads the report through the given context once the answer has loaded.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Wallet
{
    /// <summary>
    /// Makes the wallet the player's preferred one, then reloads the wallets report.
    /// </summary>
    internal class MakeUserWalletPreferredActionLogic
    {
        private readonly BLPlayerWallet wallet;
        private readonly IReportContext reportContext;

        public MakeUserWalletPreferredActionLogic(BLPlayerWallet wallet, IReportContext reportContext)
        {
            this.wallet = wallet;
            this.reportContext = reportContext;
        }

        public void Call()
        {
            // Call returns at once, and the reload happens later in the callback.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.MAKE_PLAYER_WALLET_PREFERRED, wallet.Server,
                new object[] { wallet.PlayerGuid, wallet.WalletType },
                (sender, args) =>
                {
                    // Only a loaded answer reloads the report; a failed call leaves the report as
                    // it was.
                    if (args.IsLoaded)
                    {
                        reportContext.ReloadReport();
                    }
                });
        }
    }
}
