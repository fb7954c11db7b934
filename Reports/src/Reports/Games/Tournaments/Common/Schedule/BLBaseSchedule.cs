using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// When a tournament setting starts its runs: once, or periodically, in the schedule's time zone.
    /// </summary>
    internal abstract class BLBaseSchedule
    {
        protected BLBaseSchedule(TBaseSchedule transport)
        {
            Transport = transport;
            TimeZone = DateTimeZoneProviders.Tzdb.GetZoneOrNull(transport.timeZone ?? string.Empty) ?? DateTimeZone.Utc;
        }

        /// <summary>
        /// The schedule as loaded; the fields this class does not edit go back unchanged.
        /// </summary>
        protected TBaseSchedule Transport { get; }

        public DateTimeZone TimeZone { get; set; }

        public virtual TBaseSchedule CreateTransport()
        {
            Transport.timeZone = TimeZone.Id;
            return Transport;
        }
    }
}
