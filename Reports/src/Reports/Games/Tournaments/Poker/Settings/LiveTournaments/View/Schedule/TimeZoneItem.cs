using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule
{
    /// <summary>
    /// A time zone as the schedule's picker lists it, by its id.
    /// </summary>
    internal class TimeZoneItem
    {
        public TimeZoneItem(DateTimeZone timeZone)
        {
            TimeZone = timeZone;
        }

        public DateTimeZone TimeZone { get; }

        public override string ToString() => TimeZone.Id;
    }
}
