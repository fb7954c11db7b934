/*
 * Builds read-only ids for the six session kinds of the online players report from the transport
 * values, and sorts a given kind into table or tournament play. The two checks use disjoint
 * property sets: the three plain game kinds for tables and the three tournament kinds for
 * tournaments.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the session kinds of the online players report, and which of them are played at a
    /// table and which in a tournament.
    /// </summary>
    public class BLOnlinePlayersSessionType
    {
        public BLOnlinePlayersSessionType(TOnlinePlayersSessionType types)
        {
            Poker = new BLBaseGUID(0, types.poker);
            Chinese = new BLBaseGUID(0, types.chinese);
            Rummy = new BLBaseGUID(0, types.rummy);
            PokerTournament = new BLBaseGUID(0, types.pokerTournament);
            ChineseTournament = new BLBaseGUID(0, types.chineseTournament);
            RummyTournament = new BLBaseGUID(0, types.rummyTournament);
        }

        public BLBaseGUID Poker { get; }
        public BLBaseGUID Chinese { get; }
        public BLBaseGUID Rummy { get; }
        public BLBaseGUID PokerTournament { get; }
        public BLBaseGUID ChineseTournament { get; }
        public BLBaseGUID RummyTournament { get; }

        /// <summary>
        /// Compares the argument with Poker, Chinese and Rummy in that order and stops at the first
        /// match. For example, a value equal to RummyTournament returns false here.
        /// </summary>
        public bool IsTableSession(BLBaseGUID sessionType)
        {
            return Poker.Equals(sessionType) || Chinese.Equals(sessionType) || Rummy.Equals(sessionType);
        }

        /// <summary>
        /// Mirrors IsTableSession over the three tournament ids. A value that matches neither set,
        /// such as an id from another constant class, gives false from both methods.
        /// </summary>
        public bool IsTournamentSession(BLBaseGUID sessionType)
        {
            return PokerTournament.Equals(sessionType) || ChineseTournament.Equals(sessionType) || RummyTournament.Equals(sessionType);
        }
    }
}
