using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the units of a period (a reminder sent some days before a date).
    /// </summary>
    public class DatePeriodIds
    {
        public DatePeriodIds(TDatePeriods transport)
        {
            Daily = new BLBaseGUID(0L, transport.DAILY);
        }

        public BLBaseGUID Daily { get; }
    }
}
