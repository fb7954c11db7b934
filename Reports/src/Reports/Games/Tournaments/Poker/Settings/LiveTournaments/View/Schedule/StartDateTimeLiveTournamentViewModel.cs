using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule
{
    /// <summary>
    /// The start of a live tournament: a local date and time, and the time zone it is in.
    /// </summary>
    internal class StartDateTimeLiveTournamentViewModel : BaseViewModel
    {
        private LocalDateTime startDateTime;

        public StartDateTimeLiveTournamentViewModel(IMessenger messenger, IReadOnlyCollection<string> timeZoneIds)
        {
            TimeZoneViewModel = new TimeZoneViewModel(timeZoneIds);
        }

        public TimeZoneViewModel TimeZoneViewModel { get; }

        public LocalDateTime StartDateTime
        {
            get => startDateTime;
            set
            {
                SetPropertyValue(ref startDateTime, value);
                OnPropertyChanged(nameof(StartDate));
            }
        }

        /// <summary>
        /// The start as the date editor shows it.
        /// </summary>
        public DateTime StartDate
        {
            get => StartDateTime.ToDateTimeUnspecified();
            set => StartDateTime = LocalDateTime.FromDateTime(value);
        }

        public void SetDates(LocalDateTime start, DateTimeZone timeZone)
        {
            StartDateTime = start;
            TimeZoneViewModel.Select(timeZone);
        }
    }
}
