/*
 * Reads the four tournament kind ids from the transport. TourneyTypeEnumConverter pairs each of
 * them with a TourneyTypes member.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the tournament kinds.
    /// </summary>
    public class BLTourneyTypes
    {
        public BLTourneyTypes(TTourneyTypes types)
        {
            // The converter reads all four of these properties, so removing one breaks it.
            Live = new BLBaseGUID(0, types.live);
            Regular = new BLBaseGUID(0, types.regular);
            SitAndGo = new BLBaseGUID(0, types.sitAndGo);
            Windfall = new BLBaseGUID(0, types.windfall);
        }

        public BLBaseGUID Live { get; }
        public BLBaseGUID Regular { get; }
        public BLBaseGUID SitAndGo { get; }
        public BLBaseGUID Windfall { get; }
    }
}
