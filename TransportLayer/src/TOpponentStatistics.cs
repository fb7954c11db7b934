/*
 * Aggregates one gamer's record against one opponent. Notes run in both directions, as
 * playerOnOpponentNotes and opponentOnPlayerNotes, both of type TPlayerNotes. The opponent's group
 * memberships are split across three arrays: permanently excluded, permanently included and simply
 * included.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentStatistics : TBaseTransportObject
    {
        public TDecimal averageFlow;
        public long duration;
        public TGamer gamer;
        public int hands;
        public TMoney loss;
        public TMoney net;
        public TPublicPlayerInfo opponent;
        public TPlayerNotes opponentOnPlayerNotes;
        public TPlayerGroupName[] opponentPermanentlyExcludedFromGroups;
        public TPlayerGroupName[] opponentPermanentlyIncludedInGroups;
        public TPlayerGroupName[] opponentSimplyIncludedInGroups;
        public TPlayerNotes playerOnOpponentNotes;
        public TMoney won;
    }
}
