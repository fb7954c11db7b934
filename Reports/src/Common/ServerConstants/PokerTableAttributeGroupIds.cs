using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Collection of possible poker table attribute group
    /// </summary>
    public class PokerTableAttributeGroupIds
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public PokerTableAttributeGroupIds(TPokerTableAttributeGroups transport)
        {
            // Assignment order here differs from the property order below, and that has no effect
            // because each property is assigned on its own.
            Gameplay = new BLBaseGUID(0L, transport.GAMEPLAY);
            OfcFantasy = new BLBaseGUID(0L, transport.OFC_FANTASY);
            Other = new BLBaseGUID(0L, transport.OTHER);
            Seats = new BLBaseGUID(0L, transport.SEATS);
            // GameType was set up alongside the other groups and reads the GAME_TYPE transport
            // field in the same way.
            GameType = new BLBaseGUID(0L, transport.GAME_TYPE);
        }

        /// <summary>
        /// Parameters affecting a table seats
        /// </summary>
        public BLBaseGUID Seats { get; }

        /// <summary>
        /// Other table parameters
        /// </summary>
        public BLBaseGUID Other { get; }

        /// <summary>
        /// Parameters affecting OFC fantasy
        /// </summary>
        public BLBaseGUID OfcFantasy { get; }

        /// <summary>
        /// Parameters affecting table gameplay
        /// </summary>
        public BLBaseGUID Gameplay { get; }
        
        /// <summary>
        /// Parameters that affect the game type of the table
        /// </summary>
        public BLBaseGUID GameType { get; }
    }
}
