/*
 * Translates a contest schedule between the server's schedule classes and ContestSchedule. The
 * transport class chosen carries the period, and periodsCount carries the count. Both directions
 * return null for null input.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport
{
    /// <summary>
    /// Maps a contest setting's schedule to the server's schedule kinds and back; the period is
    /// the kind of the schedule, and a once-only schedule has no periods count.
    /// </summary>
    internal static class ContestScheduleTransportConverter
    {
        /// <summary>
        /// Null gives null.
        /// </summary>
        public static ContestSchedule Create(TBaseSchedule transport, IServer server)
        {
            if (transport == null)
                return null;
            // The class checks run in this order, and any other class, TOnceSchedule included,
            // becomes OnlyOnce. A missing periodsCount reads as 1: a TDailySchedule with
            // periodsCount 3 gives Daily with 3, and one with no count gives Daily with 1.
            return new ContestSchedule
            {
                Type = transport is THourlySchedule ? ContestSchedulePeriod.Hourly
                    : transport is TDailySchedule ? ContestSchedulePeriod.Daily
                    : transport is TWeeklySchedule ? ContestSchedulePeriod.Weekly
                    : transport is TMonthlySchedule ? ContestSchedulePeriod.Monthly
                    : ContestSchedulePeriod.OnlyOnce,
                PeriodsCount = transport.periodsCount ?? 1,
            };
        }

        public static TBaseSchedule Create(ContestSchedule schedule, IServer server)
        {
            if (schedule == null)
                return null;
            TBaseSchedule transport;
            switch (schedule.Type)
            {
                case ContestSchedulePeriod.Hourly: transport = new THourlySchedule(); break;
                case ContestSchedulePeriod.Daily: transport = new TDailySchedule(); break;
                case ContestSchedulePeriod.Weekly: transport = new TWeeklySchedule(); break;
                case ContestSchedulePeriod.Monthly: transport = new TMonthlySchedule(); break;
                // OnlyOnce, and any value outside the four periods, returns straight away, so
                // periodsCount is never set for those schedules.
                default: return new TOnceSchedule();
            }
            transport.periodsCount = schedule.PeriodsCount;
            return transport;
        }
    }
}
