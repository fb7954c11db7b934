using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// A tournament that starts every day.
    /// </summary>
    internal class BLDailySchedule : BLBasePeriodicalSchedule
    {
        public BLDailySchedule(TDailySchedule transport)
            : base(transport)
        {
        }
    }
}
