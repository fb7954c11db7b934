using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// A tournament that starts on days of the week.
    /// </summary>
    internal class BLWeeklySchedule : BLBasePeriodicalSchedule
    {
        public BLWeeklySchedule(TWeeklySchedule transport)
            : base(transport)
        {
        }
    }
}
