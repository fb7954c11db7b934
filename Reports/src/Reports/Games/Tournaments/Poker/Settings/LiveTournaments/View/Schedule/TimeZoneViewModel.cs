using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule
{
    /// <summary>
    /// The time zones the server offers (those the time zone database knows), one selected.
    /// </summary>
    internal class TimeZoneViewModel : BaseViewModel
    {
        private TimeZoneItem selectedTimeZoneItem;

        public TimeZoneViewModel(IReadOnlyCollection<string> timeZoneIds)
        {
            TimeZoneItems = timeZoneIds
                .Select(id => DateTimeZoneProviders.Tzdb.GetZoneOrNull(id))
                .Where(timeZone => timeZone != null)
                .Select(timeZone => new TimeZoneItem(timeZone))
                .ToList();
            SelectedTimeZoneItem = TimeZoneItems.FirstOrDefault();
        }

        public IReadOnlyList<TimeZoneItem> TimeZoneItems { get; }

        public TimeZoneItem SelectedTimeZoneItem
        {
            get => selectedTimeZoneItem;
            set => SetPropertyValue(ref selectedTimeZoneItem, value);
        }

        /// <summary>
        /// Selects the zone when the list has it; otherwise the selection stays.
        /// </summary>
        public void Select(DateTimeZone timeZone)
        {
            SelectedTimeZoneItem = TimeZoneItems.FirstOrDefault(item => item.TimeZone.Id == timeZone.Id) ?? SelectedTimeZoneItem;
        }
    }
}
