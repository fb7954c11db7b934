using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;
using NodaTime.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
    /// <summary>
    /// The setting to enable, the time zone of its schedule and the moments its runs start.
    /// </summary>
    internal class BLEnableTournamentArgs : ITransportable<TEnableTournamentArgs>
    {
        private static readonly OffsetDateTimePattern StartPattern = OffsetDateTimePattern.CreateWithInvariantCulture("uuuu'-'MM'-'dd HH':'mm':'sso<G>");

        public BLEnableTournamentArgs(BLBaseGUID tournamentSettingId, DateTimeZone timeZone, IReadOnlyList<ZonedDateTime> startDates)
        {
            TournamentSettingId = tournamentSettingId;
            TimeZone = timeZone;
            StartDates = startDates;
        }

        public BLBaseGUID TournamentSettingId { get; }

        public DateTimeZone TimeZone { get; }

        public IReadOnlyList<ZonedDateTime> StartDates { get; }

        /// <summary>
        /// Each start goes as its date and time with the zone's offset, written as the schedules write
        /// theirs (a space between date and time).
        /// </summary>
        public TEnableTournamentArgs CreateTransport()
        {
            return new TEnableTournamentArgs
            {
                tournamentSettingId = TLConverter.PrepareGuid(TournamentSettingId),
                timeZone = TimeZone.Id,
                startDates = StartDates
                    .Select(date => new TDateTime { value = StartPattern.Format(date.ToOffsetDateTime()) })
                    .ToArray()
            };
        }
    }
}
