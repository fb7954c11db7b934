using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// A tournament that starts every hour.
    /// </summary>
    internal class BLHourlySchedule : BLBasePeriodicalSchedule
    {
        public BLHourlySchedule(THourlySchedule transport)
            : base(transport)
        {
        }
    }
}
