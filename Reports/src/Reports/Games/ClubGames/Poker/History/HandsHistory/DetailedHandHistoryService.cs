/*
 * Opens the detailed poker hand history window for several scopes. Each static entry point builds
 * a loader for its scope (table, tournament table, tournament player, hero and opponent, player
 * session) and passes it to the private constructor. An object initializer may then fill the bean
 * before View runs. View creates fresh session, settings and explorer services, builds a
 * DetailedHandHistoryViewModel from them with the mode, loader and bean, shows a
 * PokerDetailedHandHistoryWindow and returns the view model. Callers that already hold hands use a
 * plain HandHistoryLoader and call SetHands on that returned view model after the window is shown.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    internal class DetailedHandHistoryService {
        /// <summary>
        /// Created once in the constructor. The nested initializers written as bean = { ... } in
        /// the entry points set properties on this instance rather than replace it, which is why
        /// they compile against a readonly field. They run before View passes the bean to the view
        /// model.
        /// </summary>
        private readonly BaseDetailedHandsHistoryBean bean;
        private readonly IServer server;
        private readonly HandHistoryLoader loader;

        public static void ViewTableHandHistory(
            BLBaseGUID tableId,
            BLDateTimeRange dateRangePeriod,
            IServer server) {

            var handHistoryLoader = new TableHandHistoryLoader(
                tableId: tableId,
                dateRange: dateRangePeriod,
                server: server);

            new DetailedHandHistoryService(handHistoryLoader, server)
                .View();
        }

        public static void ViewTournamentHandHistory(
           BLBaseGUID tableId,
           BLBaseGUID tournamentId,
           BLDateTimeRange datePeriod,
           IServer server) {

            var handHistoryLoader = new TournamentHandHistoryLoader(
                tableId: tableId,
                tournamentId: tournamentId,
                datePeriod: datePeriod,
                server: server);

            new DetailedHandHistoryService(handHistoryLoader, server)
                .View();
        }

        public static void ViewTournamentPlayerHandHistory(
           BLBaseGUID tournamentId,
           BLBaseGUID playerId,
           int entryId,
           IServer server) {

            var handHistoryLoader = new TournamentPlayerHandHistoryLoader(
                tournamentId: tournamentId,
                playerId: playerId,
                server: server);

            new DetailedHandHistoryService(handHistoryLoader, server) {
                // The entry id is not given to the loader; the bean is the only way it reaches the
                // view model.
                bean = { Entry = entryId }
            }
            .View();
        }

        public static void ViewOpponentHandHistory(OpponentTournamentReport report) {
            // The loader receives both the hero and the opponent ids, while the bean gets the two
            // nicknames and the opponents flag.
            var handHistoryLoader = new OpponentHandHistoryLoader(
               tournamentId: report.TournamentId,
               heroPlayerIds: new[] { report.HeroId, report.OpponentId },
               server: report.Server);

            new DetailedHandHistoryService(handHistoryLoader, report.Server) {
                bean = {
                    IsOpponentsHistory = true,
                    HeroNickname = report.HeroNickname,
                    OpponentNickname = report.OpponentNickname,
                }
            }
            .View();
        }

        public static void ViewPlayerHandHistory(
            BLBaseGUID sessionId,
            IServer server) {

            var handHistoryLoader = new PlayerHandHistoryLoader(
                playerSessionId: sessionId,
                server: server);

            new DetailedHandHistoryService(handHistoryLoader, server)
                .View();
        }

        public static void ViewHandsFromReport(
            IEnumerable<HistoryHand> hands,
            long handNumber,
            IServer server) {

            // Uses the public constructor, so the loader is the base HandHistoryLoader. ToList
            // takes one snapshot of the hands before SetHands receives it together with
            // handNumber.
            new DetailedHandHistoryService(server)
                .View(ViewMode.HandsFromReport)
                .SetHands(hands.ToList(), handNumber);
        }

        private DetailedHandHistoryService(
           HandHistoryLoader loader,
           IServer server) {

            this.loader = loader;
            this.server = server;
            bean = new BaseDetailedHandsHistoryBean();
        }

        public DetailedHandHistoryService(IServer server)
            : this(new HandHistoryLoader(server), server) {
        }

        public void ViewFoundHands(IEnumerable<HistoryHand> hands, long handNumber) {
            View(ViewMode.FoundHands)
                .SetHands(hands.ToList(), handNumber);
        }

        /// <summary>
        /// Regular is the default used by every loader-specific entry point; only the two paths
        /// that already hold hands pass another mode.
        /// </summary>
        private DetailedHandHistoryViewModel View(ViewMode mode = ViewMode.Regular) {
            var sessionContext = new SessionContext(server);
            var openSettingsService = new OpenSettingService(server);
            var openExplorerService = new OpenExplorerService(server);
            var viewModel = new DetailedHandHistoryViewModel(
                mode, loader, sessionContext, openSettingsService, bean, openExplorerService);

            var view = new PokerDetailedHandHistoryWindow(viewModel);
            view.Show();

            return viewModel;
        }
    }
}
