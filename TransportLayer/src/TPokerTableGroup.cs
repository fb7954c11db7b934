/*
 * Describes a group of poker tables, holding its configuration and its running figures together.
 * Configuration covers buy-in bounds, table and entry limits, timeouts, time banks, access rules
 * and localized names. Running figures cover session counts, unique players and revenue amounts.
 * Access rules appear as both a TGuid and a name. Timeouts and time banks are plain long, so a
 * zero cannot be told apart from a value that was never set.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTableGroup : TIdentifiableTransportObject
    {
        public TGuid accessRule;
        public string accessRuleName;
        public long actionTimeout;
        public bool active;
        public long additionalTimeBank;
        public TDecimal allInCashoutFee;
        public TMoney allInCashoutRevenue;
        public TMoney ante;
        public bool anteForAllMixedGames;
        public TGuid[] attributes;
        public long avgSessionDuration;
        public TBbjWinStats[] bbjWinStats;
        public TGuid blindPosition;
        public TMoney boot;
        public TMoney cap;
        public TGuid chatAccessibility;
        public TMoney compPoints;
        public DateTime? creationDate;
        public long fantasyTimeout;
        public TGuid fantasyType;
        public DateTime? finishDate;
        public long firstStreetTimeout;
        public string gameName;
        public int hands;
        public bool hideIfPlayerDoesntPassRule;
        public TMoney highStake;
        public long initialTimeBank;
        public TMoney jackpotFee;
        public TGuid jackpotId;
        public string jackpotName;
        public TMoney lowStake;
        /// <summary>
        /// Separate from minBuyIn; this class does not compare the two.
        /// </summary>
        public TMoney maxBuyIn;
        public int maxEntries;
        public int maxEntriesPerPlayer;
        /// <summary>
        /// minOpenTables, maxOpenTables and minAvailableTables are independent ints; nothing here
        /// relates them.
        /// </summary>
        public int maxOpenTables;
        public int minAvailableTables;
        public TMoney minBuyIn;
        public int minOpenTables;
        /// <summary>
        /// Names are an array of TLocalizedString rather than the single name string that
        /// TPokerTable uses.
        /// </summary>
        public TLocalizedString[] names;
        public long nextStreetTimeout;
        public string password;
        public TMoney pointScore;
        public TMoney pot;
        public TMoney rake;
        public TGuid rakeStructureId;
        public string rakeStructureName;
        public TGuid reconnectionAccessRule;
        public string reconnectionAccessRuleName;
        public TGuid royaltyType;
        public TGuid scoringType;
        public int seats;
        public int sessionsCount;
        public TGuid shareType;
        public DateTime? startDate;
        public int tablesCount;
        public string[] tags;
        public TTeenPattiGameParams teenPattiGameParams;
        public long timeToLayoutCards;
        public int uniquePlayers;
    }
}
