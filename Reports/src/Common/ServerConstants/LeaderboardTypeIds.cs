/*
 * Reads five contest type ids from the transport's leaderboard types into read-only properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the contest (leaderboard) types.
    /// </summary>
    public class LeaderboardTypeIds
    {
        public LeaderboardTypeIds(TLeaderboardTypes transport)
        {
            CashDrop = new BLBaseGUID(0L, transport.CASH_DROP);
            // CashDropV2 comes from its own field, CASH_DROP_V2, and is read separately from
            // CashDrop.
            CashDropV2 = new BLBaseGUID(0L, transport.CASH_DROP_V2);
            // Hhb keeps the transport's letters from HHB as they stand.
            Hhb = new BLBaseGUID(0L, transport.HHB);
            Lottery = new BLBaseGUID(0L, transport.LOTTERY);
            MissionBased = new BLBaseGUID(0L, transport.MISSION_BASED);
        }

        public BLBaseGUID CashDrop { get; }

        public BLBaseGUID CashDropV2 { get; }

        public BLBaseGUID Hhb { get; }

        public BLBaseGUID Lottery { get; }

        public BLBaseGUID MissionBased { get; }
    }
}
