/*
 * Turns a schedule transport into its business schedule by matching its runtime type against the
 * one-time, hourly, daily, weekly and monthly transports and wrapping it in the matching class. A
 * null transport gives a null schedule, and any other transport type throws a TorsatraException
 * naming that type, so a new schedule kind needs a case here.
 */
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
                case TOnceSchedule once:
                    return new BLOnceSchedule(once);
                case THourlySchedule hourly:
                    return new BLHourlySchedule(hourly);
                case TDailySchedule daily:
                    return new BLDailySchedule(daily);
                case TWeeklySchedule weekly:
                    return new BLWeeklySchedule(weekly);
                case TMonthlySchedule monthly:
                    return new BLMonthlySchedule(monthly);
                default:
                    throw new TorsatraException("Unsupported schedule type: " + schedule.GetType());
            }
        }
    }
}
