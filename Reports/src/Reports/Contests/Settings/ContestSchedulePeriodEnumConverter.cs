using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Maps the schedule periods of contest settings to the ids of the server's constants, both
    /// ways.
    /// </summary>
    internal class ContestSchedulePeriodEnumConverter : GuidEnumConverter<ContestSchedulePeriod>
    {
        public ContestSchedulePeriodEnumConverter(LeaderboardSchedulePeriodIds ids)
            : base(new Dictionary<ContestSchedulePeriod, BLBaseGUID>
            {
                [ContestSchedulePeriod.OnlyOnce] = ids.OnlyOnce,
                [ContestSchedulePeriod.Hourly] = ids.Hourly,
                [ContestSchedulePeriod.Daily] = ids.Daily,
                [ContestSchedulePeriod.Weekly] = ids.Weekly,
                [ContestSchedulePeriod.Monthly] = ids.Monthly,
            })
        {
        }
    }
}
