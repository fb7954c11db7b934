/*
 * Collects the ids of eight quick seat block fields from a TQuickSeatBlockField transport,
 * building each as a BLBaseGUID with 0L as the first argument in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// QuickSeat Block Field Ids
    /// </summary>
    public class QuickSeatBlockFieldIds
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public QuickSeatBlockFieldIds(TQuickSeatBlockField quickSeatBlockField)
        {
            // Each line reads one transport field on its own, so the order of these assignments
            // has no effect on the result.
            Banner = new BLBaseGUID(0L, quickSeatBlockField.BANNER);
            Description = new BLBaseGUID(0L, quickSeatBlockField.DESCRIPTION);
            Game = new BLBaseGUID(0L, quickSeatBlockField.GAME);
            Header = new BLBaseGUID(0L, quickSeatBlockField.HEADER);
            NumberOfGames = new BLBaseGUID(0L, quickSeatBlockField.NUMBER_OF_GAMES);
            Seats = new BLBaseGUID(0L, quickSeatBlockField.SEATS);
            Stakes = new BLBaseGUID(0L, quickSeatBlockField.STAKES);
            TournamentBuyInCost = new BLBaseGUID(0L, quickSeatBlockField.TOURNAMENT_BUY_IN_COST);
        }

        /// <summary>
        /// All eight ids are get-only, so they stay as the constructor set them for the object's
        /// lifetime.
        /// </summary>
        public BLBaseGUID Banner { get; }
        public BLBaseGUID Description { get; }
        public BLBaseGUID Game { get; }
        public BLBaseGUID Header { get; }
        public BLBaseGUID NumberOfGames { get; }
        public BLBaseGUID Seats { get; }
        public BLBaseGUID Stakes { get; }
        public BLBaseGUID TournamentBuyInCost { get; }
    }
}
