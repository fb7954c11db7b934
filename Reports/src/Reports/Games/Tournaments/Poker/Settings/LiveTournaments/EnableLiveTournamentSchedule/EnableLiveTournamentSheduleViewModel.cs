/*
 * Lets the user pick a start date, time and time zone for one live tournament, then enables it
 * through EnableTounamentService on that single start. The base save flow calls Save. Save turns
 * the chosen local date-time into a zoned time and passes the service's IsLoaded flag to OnSave.
 * OpenSettingCommand runs the caller's openSetting callback and then closes this window.
 */
using System;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.EnableLiveTournamentSchedule {
    internal class EnableLiveTournamentSheduleViewModel : AsyncSaveViewModel {
        private readonly EnableTounamentService service;
        private readonly BLBaseGUID tournamentId;

        public EnableLiveTournamentSheduleViewModel(StartDateTimeLiveTournamentViewModel viewModel,
            EnableTounamentService service, Action openSetting, string buttonCaption, BLBaseGUID tournamentId) {
            this.service = service;
            this.tournamentId = tournamentId;

            StartDateTimeLiveTournamentViewModel = viewModel;
            OpenSettingCommand = new DelegateCommand(() => {
                openSetting.Invoke();
                Close();
            });

            SettingCaption = buttonCaption;
        }

        public StartDateTimeLiveTournamentViewModel StartDateTimeLiveTournamentViewModel { get; }

        public string SettingCaption { get; set; }

        public System.Windows.Input.ICommand OpenSettingCommand { get; }

        /// <summary>
        /// The base class decides when this runs. Only the service result's IsLoaded flag reaches
        /// OnSave.
        /// </summary>
        protected override async Task Save() {
            var args = GetLiveTournamentArgs();

            var result = await service.Save(args);

            OnSave(result.IsLoaded);
        }

        /// <summary>
        /// Builds arguments with exactly one start time: the local StartDateTime placed in the
        /// selected zone by NodaTime's InZoneStrictly. That call throws when the local time is
        /// skipped or ambiguous in that zone, such as during a daylight-saving change.
        /// </summary>
        private BLEnableTournamentArgs GetLiveTournamentArgs() {
            var timeZone = StartDateTimeLiveTournamentViewModel.TimeZoneViewModel.SelectedTimeZoneItem.TimeZone;
            var dateTime = StartDateTimeLiveTournamentViewModel.StartDateTime;
            return new BLEnableTournamentArgs(tournamentId,
                timeZone,
                new[] {dateTime.InZoneStrictly(timeZone)});
        }
    }
}
