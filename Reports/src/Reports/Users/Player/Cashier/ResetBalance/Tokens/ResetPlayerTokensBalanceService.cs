/*
 * Cash reset service on the shared reset base. Its only difference from the play money service is
 * the wallet filter, which asks for wallets flagged both Internal and Resettable. It also reports
 * single-wallet mode.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens
{
    internal class ResetPlayerTokensBalanceService : BaseResetPlayersBalanceService
    {
        #region Constructors

        public ResetPlayerTokensBalanceService(IReadOnlyList<Users.Common.BLPlayer> players, IServer server)
            : base(players, server)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// The two flags are combined with bitwise OR into one attribute set; a new instance is
        /// built on each read.
        /// </summary>
        protected override WalletAttributes WalletAttributes => new WalletAttributes(WalletAttribute.Internal | WalletAttribute.Resettable);
        public override bool IsMultiWallets => false;

        #endregion
    }
}
