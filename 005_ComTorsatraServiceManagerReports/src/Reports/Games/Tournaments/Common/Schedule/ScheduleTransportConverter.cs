using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// Builds the schedule of a tournament setting from its transport.
    /// </summary>
    internal static class ScheduleTransportConverter
    {
        public static BLBaseSchedule GetSchedule(TBaseSchedule schedule, IServer server)
        {
            switch (schedule)
            {
                case null:
                    return null;
                case TOnceSchedule _:
                    return new BLOnceSchedule();
                case THourlySchedule _:
                    return new BLHourlySchedule();
                case TDailySchedule _:
                    return new BLDailySchedule();
                case TWeeklySchedule _:
                    return new BLWeeklySchedule();
                case TMonthlySchedule _:
                    return new BLMonthlySchedule();
                default:
                    throw new TorsatraException("Unsupported schedule type: " + schedule.GetType());
            }
        }
    }
}
