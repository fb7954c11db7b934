/*
 * Holds thirteen quick seat block type ids read from a TQuickSeatBlockType transport, each wrapped
 * as a get-only BLBaseGUID with 0L as the first argument. The set spans four wizard types, three
 * list types, one direct link type and five smart tile types.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Collection of QuickSeat Block Type FK to the `quick_seat_block_type` table
    /// </summary>
    public class QuickSeatBlockTypeIds
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public QuickSeatBlockTypeIds(TQuickSeatBlockType quickSeatBlockType)
        {
            // The first eight assignments cover wizard, link and list types; the five smart tile
            // types follow, four mirroring a wizard type by name and WindfallsSmartTile mirroring
            // WindfallList.
            ChineseTablesWizard = new BLBaseGUID(0L, quickSeatBlockType.CHINESE_TABLES_WIZARD);
            DirectLink = new BLBaseGUID(0L, quickSeatBlockType.DIRECT_LINK);
            PokerBoostWizard = new BLBaseGUID(0L, quickSeatBlockType.POKER_BOOST_WIZARD);
            PokerTablesWizard = new BLBaseGUID(0L, quickSeatBlockType.POKER_TABLES_WIZARD);
            RummyTablesWizard = new BLBaseGUID(0L, quickSeatBlockType.RUMMY_TABLES_WIZARD);
            TableList = new BLBaseGUID(0L, quickSeatBlockType.TABLE_LIST); 
            TournamentList = new BLBaseGUID(0L, quickSeatBlockType.TOURNAMENT_LIST);
            WindfallList = new BLBaseGUID(0L, quickSeatBlockType.WINDFALL_LIST);
            ChineseTablesSmartTile = new BLBaseGUID(0L, quickSeatBlockType.CHINESE_TABLES_SMART_TILE);
            PokerBoostSmartTile = new BLBaseGUID(0L, quickSeatBlockType.POKER_BOOST_SMART_TILE);
            PokerTablesSmartTile = new BLBaseGUID(0L, quickSeatBlockType.POKER_TABLES_SMART_TILE);
            RummyTablesSmartTile = new BLBaseGUID(0L, quickSeatBlockType.RUMMY_TABLES_SMART_TILE);
            // The transport field here is WINDFALLS_SMART_TILE, plural, while the list type above
            // reads WINDFALL_LIST.
            WindfallsSmartTile = new BLBaseGUID(0L, quickSeatBlockType.WINDFALLS_SMART_TILE);
        }

        /// <summary>
        /// Properties are declared in the same order as the constructor's assignments, which keeps
        /// the two blocks easy to check against each other.
        /// </summary>
        public BLBaseGUID ChineseTablesWizard { get; }
        public BLBaseGUID DirectLink { get; }
        public BLBaseGUID PokerBoostWizard { get; }
        public BLBaseGUID PokerTablesWizard { get; }
        public BLBaseGUID RummyTablesWizard { get; }
        public BLBaseGUID TableList { get; }
        public BLBaseGUID TournamentList { get; }
        public BLBaseGUID WindfallList { get; }
        public BLBaseGUID ChineseTablesSmartTile { get; }
        public BLBaseGUID PokerBoostSmartTile { get; }
        public BLBaseGUID PokerTablesSmartTile { get; }
        public BLBaseGUID RummyTablesSmartTile { get; }
        public BLBaseGUID WindfallsSmartTile { get; }
    }
}
