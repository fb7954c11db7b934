using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Access areas that user access rules apply to.
    /// </summary>
    public class BLUserAccessAreas
    {
        public BLUserAccessAreas(TUserAccessAreas transport)
        {
            StatisticsDataFilter = new BLBaseGUID(0, transport.statisticsDataFilter);
        }

        public BLBaseGUID StatisticsDataFilter { get; }
    }
}
