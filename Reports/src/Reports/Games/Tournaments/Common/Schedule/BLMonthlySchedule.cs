using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// A tournament that starts on days of the month.
    /// </summary>
    internal class BLMonthlySchedule : BLBasePeriodicalSchedule
    {
        public BLMonthlySchedule(TMonthlySchedule transport)
            : base(transport)
        {
        }
    }
}
