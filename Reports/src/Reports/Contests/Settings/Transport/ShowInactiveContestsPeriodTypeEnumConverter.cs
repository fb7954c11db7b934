using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport
{
    /// <summary>
    /// Maps the units of the period for which finished contests stay shown to the ids of the server's constants, both ways.
    /// </summary>
    internal class ShowInactiveContestsPeriodTypeEnumConverter : GuidEnumConverter<ShowInactiveContestsPeriodType>
    {
        public ShowInactiveContestsPeriodTypeEnumConverter(ShowInactiveContestsPeriod ids)
            : base(new Dictionary<ShowInactiveContestsPeriodType, BLBaseGUID>
            {
                [ShowInactiveContestsPeriodType.Hours] = ids.Hours,
                [ShowInactiveContestsPeriodType.Days] = ids.Days,
            })
        {
        }
    }
}
