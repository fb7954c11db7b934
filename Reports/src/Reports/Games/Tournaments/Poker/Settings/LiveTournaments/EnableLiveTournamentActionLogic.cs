/*
 * Builds and shows the window that enables a live tournament's schedule. Call chooses the settings
 * button caption from the permission and editability check in the setting logic. It then builds a
 * repository-backed service and a view model seeded with the tournament's first start date and
 * time zone, and shows the window. The view model receives OpenSetting as a callback, so the
 * button delegates back to the setting logic to open the full settings editor.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.EnableLiveTournamentSchedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    internal class EnableLiveTournamentActionLogic
    {
        private readonly EnableLiveTournamentSettingActionLogic openSettingLogic;
        private readonly BLLivePokerTournament tournament;

        public EnableLiveTournamentActionLogic(BLLivePokerTournament tournament, EnableLiveTournamentSettingActionLogic openSettingLogic)
        {
            this.tournament = tournament;
            this.openSettingLogic = openSettingLogic;
        }

        public void Call()
        {
            // The edit caption is used only when the edit permission was granted and the
            // tournament's status allows editing; otherwise the caption says view.
            string buttonCaption = openSettingLogic.EditSettingEnabled(tournament)
                                       ? Properties.Resources.EDIT_SETTING
                                       : Properties.Resources.VIEW_SETTING;

            var server = tournament.Server;
            
            var tournamentRepository = new TournamentRepository(server);
            var service = new EnableTounamentService(tournamentRepository);
            var window = new EnableLiveTournamentSheduleWindow(GetOnceTournamentViewModel(service, buttonCaption, SessionDataCache.Instance[server].TimeZoneIds));
            window.Show();
        }

        private EnableLiveTournamentSheduleViewModel GetOnceTournamentViewModel(EnableTounamentService service, string buttonCaption, System.Collections.Generic.IReadOnlyCollection<string> timeZoneIds)
        {
            // Null is passed as the first argument, and the session's time zone ids supply the
            // zone choices.
            StartDateTimeLiveTournamentViewModel viewModel = new StartDateTimeLiveTournamentViewModel(null, timeZoneIds);
            // The schedule must be a BLOnceSchedule with at least one start date, because the cast
            // and First() fail otherwise.
            var schedule = (Games.Tournaments.Common.Schedule.BLOnceSchedule) tournament.Schedule;
            viewModel.SetDates(schedule.StartDates.First(), schedule.TimeZone);
            return new EnableLiveTournamentSheduleViewModel(viewModel, service, OpenSetting, buttonCaption, tournament.Guid);
        }

        /// <summary>
        /// Handed to the view model as a callback rather than invoked here.
        /// </summary>
        private void OpenSetting()
        {
            openSettingLogic.CallActionLogic();
        }
    }
}
