/*
 * Entry logic for the cash balance reset, constructible for one player or for a list.
 * CreateViewModel builds a ResetPlayerTokensBalanceService over the base's players and server. It
 * wraps the service in a ResetPlayerTokensBalanceViewModel, which it returns as the base
 * adjustment view model.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens
{
    internal class ResetPlayerTokensBalanceActionLogic : BasePlayerAdjustmentActionLogic
    {
        #region Constructors

        public ResetPlayerTokensBalanceActionLogic(Users.Common.BLPlayer player, IServer server)
            : base(player, server)
        {
        }

        public ResetPlayerTokensBalanceActionLogic(IReadOnlyList<Users.Common.BLPlayer> users, IServer server)
            : base(users, server)
        {
        }

        #endregion


        #region Overrides of BaseAjustmentActionLogic

        protected override BaseAdjustmentViewModel CreateViewModel()
        {
            // A fresh service is created on every call, using the player list and server stored by
            // the base constructor.
            ResetPlayerTokensBalanceService resetPlayerTokensBalanceService = new ResetPlayerTokensBalanceService(players, server);
            ResetPlayerTokensBalanceViewModel playerAdjustmentViewModel = new ResetPlayerTokensBalanceViewModel(resetPlayerTokensBalanceService);
            return playerAdjustmentViewModel;
        }

        #endregion
    }
}
