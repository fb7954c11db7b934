/*
 * Holds options for Chinese poker game settings fetched from the server. These are name lookups
 * for royalty and fantasy types, the scoring, royalty and fantasy type objects, and flags for
 * whether scoring and royalties are available.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common
{
    /// <summary>
    /// Holds information with allowed data, queried from the server
    /// </summary>
    class ChinesePokerGameParametersBean
    {
        public IDictionary<BLBaseGUID, string> RoyaltyTypesDictionary { get; set; }
        public IDictionary<BLBaseGUID, string> FantasyTypesDictionary { get; set; }

        public BLOfcScoringTypes ScoringTypes { get; set; }
        public BLOfcRoyaltyTypes RoyaltyTypes { get; set; }
        public BLOfcFantasyTypes FantasyTypes { get; set; }

        /// <summary>
        /// There are flags only for scoring and royalties; fantasy has none.
        /// </summary>
        public bool ScoringAvailable { get; set; }
        public bool RoyaltiesAvailable { get; set; }
    }
}
