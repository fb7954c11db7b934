/*
 * Holds one gamer's result in one tournament entry: buy-in, net, hands and nullable dates. place
 * is a TIntRange rather than a single int.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTournamentStatisticsHistory : TIdentifiableTransportObject
    {
        public TMoney buyInCost;
        public int entryNumber;
        public DateTime? finishDate;
        public string gameName;
        public TGamer gamer;
        public int hands;
        public TMoney net;
        public TIntRange place;
        public int seats;
        public DateTime? startDate;
        public TGuid[] tournamentAttributes;
        public TGuid tournamentId;
        public string tournamentName;
        public string[] tournamentTags;
        public TGuid tournamentType;
    }
}
