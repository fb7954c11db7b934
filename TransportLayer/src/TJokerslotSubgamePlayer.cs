/*
 * Holds one player's figures for one subgame. The subgame is referenced by subgameGuid, and its
 * name and description are carried as strings beside it. The player is a TGamer. Both dates are
 * nullable, so null marks an absent date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJokerslotSubgamePlayer : TIdentifiableTransportObject
    {
        public bool active;
        public bool allFilesLoaded;
        public TMoney bets;
        public int currentEpisode;
        public int episodesCount;
        public TMoney gainLossAmount;
        public TGamer gamer;
        public DateTime? lastPlayed;
        public DateTime? publicationDate;
        public TDecimal realPayoutPercent;
        public int rounds;
        public int sessions;
        public string subgameDescription;
        public TGuid subgameGuid;
        public string subgameName;
        public TMoney wins;
    }
}
