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
            SingleGame = new BLBaseGUID(0, transport.singleGame);
            PrivateClubGames = new BLBaseGUID(0, transport.privateClubGames);
        }

        public BLBaseGUID StatisticsDataFilter { get; }

        /// <summary>
        /// The players that a quick seat block is shown to.
        /// </summary>
        public BLBaseGUID QuickSeatPlayersFilter { get; }

        public BLBaseGUID SingleGame { get; }

        public BLBaseGUID PrivateClubGames { get; }
    }
}
