/*
 * Holds the completed and seat-players contest status ids, read once from the transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the statuses of one contest.
    /// </summary>
    public class ContestStatusIds
    {
        public ContestStatusIds(TContestStatuses transport)
        {
            Completed = new BLBaseGUID(0L, transport.COMPLETED);
            // SeatPlayers comes from SEAT_PLAYERS. These are the only two contest statuses kept
            // here.
            SeatPlayers = new BLBaseGUID(0L, transport.SEAT_PLAYERS);
        }

        public BLBaseGUID Completed { get; }

        public BLBaseGUID SeatPlayers { get; }
    }
}
