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
            QuickSeatPlayersFilter = new BLBaseGUID(0, transport.quickSeatPlayersFilter);
        }

        public BLBaseGUID StatisticsDataFilter { get; }

        /// <summary>
        /// The players that a quick seat block is shown to.
        /// </summary>
        public BLBaseGUID QuickSeatPlayersFilter { get; }
    }
}
