using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Maps each date period unit that the server names to its server GUID (only the day so far).
    /// </summary>
    public class DatePeriodEnumConverter : GuidEnumConverter<DatePeriod>
    {
        public DatePeriodEnumConverter(ServerConstants.DatePeriodIds ids)
            : base(new Dictionary<DatePeriod, BLBaseGUID>
                     {
                         [DatePeriod.Day] = ids.Daily
                     })
        {
        }
    }
}
