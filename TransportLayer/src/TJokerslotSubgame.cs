/*
 * Holds one subgame's figures as public fields. Money totals are TMoney, counts are int, and dates
 * are nullable DateTime, so a missing date is null. TJokerslotSubgameConfig and
 * TJokerslotSubgamePlayer repeat some of these fields.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJokerslotSubgame : TIdentifiableTransportObject
    {
        public bool active;
        public bool allFilesLoaded;
        public TMoney bets;
        public DateTime? creationDate;
        public string description;
        public int episodes;
        public TMoney gainLossAmount;
        public string name;
        public DateTime? publicationDate;
        public TDecimal realPayoutPercent;
        public int rounds;
        public int sessions;
        public TMoney wins;
    }
}
