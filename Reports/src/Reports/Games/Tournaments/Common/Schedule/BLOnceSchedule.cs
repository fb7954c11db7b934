using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;
using NodaTime.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// A tournament that starts once, at a date (a local date and time of the schedule's zone).
    /// </summary>
    internal class BLOnceSchedule : BLBaseSchedule
    {
        /// <summary>
        /// A start on the wire: date and time with a space between (a 'T' would have the JSON reader
        /// take it for a DateTime and rewrite it).
        /// </summary>
        private static readonly LocalDateTimePattern StartPattern = LocalDateTimePattern.CreateWithInvariantCulture("uuuu'-'MM'-'dd HH':'mm':'ss");

        public BLOnceSchedule(IServer server)
            : this(new TOnceSchedule())
        {
        }

        public BLOnceSchedule(TOnceSchedule transport)
            : base(transport)
        {
            StartDates = (transport.startDates ?? new TDateTime[0])
                .Select(date => StartPattern.Parse(date.value).Value)
                .ToList();
        }

        public IList<LocalDateTime> StartDates { get; set; }

        public override TBaseSchedule CreateTransport()
        {
            ((TOnceSchedule) Transport).startDates = StartDates
                .Select(date => new TDateTime { value = StartPattern.Format(date) })
                .ToArray();
            return base.CreateTransport();
        }
    }
}
