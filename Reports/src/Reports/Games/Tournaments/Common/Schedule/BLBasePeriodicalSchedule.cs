/*
 * Adds a start date to a schedule, converting between the transport's ISO date text and a NodaTime
 * LocalDate. Reading happens in the constructor; writing happens in CreateTransport just before
 * the base class finishes the transport.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;
using NodaTime.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// A schedule that repeats from its start date on.
    /// </summary>
    internal abstract class BLBasePeriodicalSchedule : BLBaseSchedule
    {
        protected BLBasePeriodicalSchedule(TBasePeriodicalSchedule transport)
            : base(transport)
        {
            // A missing date leaves StartDate at the default LocalDate; text that is not an ISO
            // date makes Value throw.
            if (transport.startDate?.value != null)
                StartDate = LocalDatePattern.Iso.Parse(transport.startDate.value).Value;
        }

        public LocalDate StartDate { get; set; }

        /// <summary>
        /// The start date is written on every call, even when it was never set, and must be in
        /// place before the base builds the transport.
        /// </summary>
        public override TBaseSchedule CreateTransport()
        {
            ((TBasePeriodicalSchedule) Transport).startDate = new TDateTime { value = LocalDatePattern.Iso.Format(StartDate) };
            return base.CreateTransport();
        }
    }
}
