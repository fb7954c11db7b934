/*
 * Builds one BLBaseGUID id for each of seven player hand attribute groups from a transport object,
 * passing 0L and the matching transport field each time. Six ids are get-only and fixed once the
 * constructor ends, while PlayerInformation also has a public setter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class PlayerHandAttributeGroupIds
    {
        public PlayerHandAttributeGroupIds(TPlayerHandAttributeGroup playerHandAttributeGroup)
        {
            Flop = new BLBaseGUID(0L, playerHandAttributeGroup.FLOP);
            Preflop = new BLBaseGUID(0L, playerHandAttributeGroup.PREFLOP);
            Results = new BLBaseGUID(0L, playerHandAttributeGroup.RESULTS);
            River = new BLBaseGUID(0L, playerHandAttributeGroup.RIVER);
            Suspicious = new BLBaseGUID(0L, playerHandAttributeGroup.SUSPICIOUS);
            Turn = new BLBaseGUID(0L, playerHandAttributeGroup.TURN);
            PlayerInformation = new BLBaseGUID(0L, playerHandAttributeGroup.PLAYER_INFORMATION);
        }

        public BLBaseGUID Flop { get; }

        public BLBaseGUID Preflop { get; }

        public BLBaseGUID Results { get; }

        public BLBaseGUID River { get; }

        public BLBaseGUID Suspicious { get; }

        public BLBaseGUID Turn { get; }

        /// <summary>
        /// Unlike the other ids here, this one can be reassigned by callers after construction, so
        /// it may no longer hold the transport's value.
        /// </summary>
        public BLBaseGUID PlayerInformation { get; set; }
    }
}
