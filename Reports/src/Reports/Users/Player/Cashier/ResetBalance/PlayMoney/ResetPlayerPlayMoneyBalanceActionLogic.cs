/*
 * Entry logic for a play money reset, built either for a single player or for a list of players.
 * CreateViewModel wraps a ResetPlayerPlayMoneyBalanceService in a
 * ResetPlayerPlayMoneyBalanceViewModel. The service uses the players and server held by the base
 * class. The view model is returned as a BaseAdjustmentViewModel.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney
{
    internal class ResetPlayerPlayMoneyBalanceActionLogic : BasePlayerAdjustmentActionLogic
    {
        #region Constructors

        public ResetPlayerPlayMoneyBalanceActionLogic(Users.Common.BLPlayer player, IServer server)
            : base(player, server)
        {
        }

        public ResetPlayerPlayMoneyBalanceActionLogic(IReadOnlyList<Users.Common.BLPlayer> users, IServer server)
            : base(users, server)
        {
        }

        #endregion


        #region Overrides of BaseAjustmentActionLogic

        protected override BaseAdjustmentViewModel CreateViewModel()
        {
            // players and server are fields inherited from the base; each call builds a fresh
            // service, so no state is shared between view models.
            ResetPlayerPlayMoneyBalanceService resetPlayerPlayMoneyBalanceService = new ResetPlayerPlayMoneyBalanceService(players, server);
            ResetPlayerPlayMoneyBalanceViewModel playerAdjustmentViewModel = new ResetPlayerPlayMoneyBalanceViewModel(resetPlayerPlayMoneyBalanceService);
            return playerAdjustmentViewModel;
        }

        #endregion
    }
}
