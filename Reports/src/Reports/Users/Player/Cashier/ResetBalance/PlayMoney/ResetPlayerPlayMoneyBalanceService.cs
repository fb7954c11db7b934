/*
 * Play money variant of the reset service. From the base it inherits the mask choice, the
 * available cash balance and the wallet reset save. It only narrows the target to wallets carrying
 * the PlayMoney attribute and declares that it does not work across multiple wallets.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney
{
    internal class ResetPlayerPlayMoneyBalanceService : BaseResetPlayersBalanceService
    {
        #region Constructors

        public ResetPlayerPlayMoneyBalanceService(IReadOnlyList<Users.Common.BLPlayer> players, IServer server)
            : base(players, server)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// A new WalletAttributes holding only the PlayMoney flag is created on each read.
        /// </summary>
        protected override WalletAttributes WalletAttributes => new WalletAttributes(WalletAttribute.PlayMoney);
        public override bool IsMultiWallets => false;
        #endregion
    }
}
