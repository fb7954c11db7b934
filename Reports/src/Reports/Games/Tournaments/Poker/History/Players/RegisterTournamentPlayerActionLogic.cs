/*
 * Runs the register-player flow against one tournament run. It loads the run's registration info
 * through the repository and turns the allowed methods into labelled choices. It shows
 * RegisterTournamentPlayerForm, resolves the typed login to a player id with FindUserService, and
 * sends the registration through the same repository. Any step can stop the flow early: a failed
 * load, no allowed method, a cancelled dialog, or an unknown login. Exceptions from every step end
 * in MessageHelper.ProcessError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// Registers a player in a tournament run: asks the server how the run may be entered, lets
    /// the user type the player's login and pick one of those ways (with the starting stack of a
    /// ticket), then registers the player; the reports of the run's players then load again.
    /// </summary>
    internal class RegisterTournamentPlayerActionLogic
    {
        /// <summary>
        /// Fixed per action: the run, its tourney type (used only for the dialog caption), and the
        /// wallet whose currency code labels the buy-ins.
        /// </summary>
        private readonly BLBaseGUID tournamentId;
        private readonly BLBaseGUID tourneyType;
        private readonly BLBaseGUID walletId;
        private readonly IServer server;
        /// <summary>
        /// Passed on unchanged with the registration request.
        /// </summary>
        private readonly Type playersType;
        private readonly PokerTournamentRepository repository;

        public RegisterTournamentPlayerActionLogic(BLBaseGUID tournamentId, BLBaseGUID tourneyType, BLBaseGUID walletId,
            IServer server, Type playersType)
        {
            this.tournamentId = tournamentId;
            this.tourneyType = tourneyType;
            this.walletId = walletId;
            this.server = server;
            this.playersType = playersType;
            // One repository serves both the info load and the registration call.
            repository = new PokerTournamentRepository(server);
        }

        /// <summary>
        /// This method is async void, so callers cannot await it or see its failures. That is why
        /// the whole body sits inside the try block.
        /// </summary>
        public async void Call()
        {
            try
            {
                AsyncCallEventArgs loaded = await new MethodsSerialCall(server, null, repository.GetPokerTournamentRegistrationInfo(tournamentId)).CallAsync();
                // A failed call is shown by the shell.
                if (!loaded.IsLoaded)
                    return;
                // First() throws if no registration info came back. The catch block below then
                // reports the error.
                BLPokerTournamentRegistrationInfo info = loaded.Objects.OfType<BLPokerTournamentRegistrationInfo>().First();
                BLSessionData sessionData = SessionDataCache.Instance[server];
                var types = sessionData.Constants.TournamentRegistrationTypes;
                string currency = sessionData.GetWalletCurrencyCode(walletId);
                // The choices follow a fixed order: balance, tournament money, then ticket. The
                // form preselects the first one, so balance is the default whenever it is allowed.
                var ways = new List<KeyValuePair<BLBaseGUID, string>>();
                if (info.CanUseBalanceRegistration)
                    ways.Add(new KeyValuePair<BLBaseGUID, string>(types.Balance, $"Balance, {info.BalanceBuyIn} {currency}"));
                if (info.CanUseTournamentMoneyRegistration)
                    ways.Add(new KeyValuePair<BLBaseGUID, string>(types.TournamentMoney, $"Tournament money, {info.TournamentMoneyBuyIn} {currency}"));
                if (info.CanUseTournamentTicketRegistration)
                    ways.Add(new KeyValuePair<BLBaseGUID, string>(types.Ticket, "Ticket"));
                if (ways.Count == 0)
                {
                    MessageHelper.ShowWarningMessage($"No player can be registered in {info.TournamentCaption} now.");
                    return;
                }

                // The type name and a trailing space are added only when the dictionary knows the
                // tourney type. Otherwise the caption is just the run's caption.
                string type = AllDictionaries.Instance.GetDictionary("DYID_TOURNEY_TYPE", server).TryGetValue(tourneyType, out string name) ? name + " " : "";
                string login;
                BLBaseGUID way;
                decimal? ticketStartingStack;
                using (var form = new RegisterTournamentPlayerForm($"Register player: {type}{info.TournamentCaption}", ways, types.Ticket, info.StartingStack))
                {
                    if (form.ShowDialog() != DialogResult.OK)
                        return;
                    login = form.Login;
                    way = form.RegistrationType;
                    // The form always returns a stack value. It is kept only for a ticket and is
                    // sent as null for every other method.
                    ticketStartingStack = way.Equals(types.Ticket) ? form.TicketStartingStack : null;
                }

                // The login is used as a search mask among players only. The search can return
                // several players, so the next line keeps the first whose name equals the login,
                // ignoring case.
                var found = await FindUserService.FindUsers(server, new[] { sessionData.Constants.UserTypes.Player }, new[] { login });
                BLBaseGUID playerId = found.Objects.Select(row => row.User)
                    .FirstOrDefault(user => string.Equals(user.Name, login, StringComparison.OrdinalIgnoreCase))?.Guid;
                if (playerId == null)
                {
                    MessageHelper.ShowErrorMessage($"Player {login} is not found.");
                    return;
                }

                // The chosen method and the ticket stack, null unless a ticket was chosen, go to
                // the repository together with playersType.
                await repository.RegisterTournamentPlayer(tournamentId, playerId, way, ticketStartingStack, playersType);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }
    }
}
