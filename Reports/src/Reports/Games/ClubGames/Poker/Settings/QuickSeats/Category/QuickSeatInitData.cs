/*
 * Carries everything QuickSeatCategoryInitService.GetQuickSeatInitData assembles for a category's
 * editor, as plain settable properties with no logic of its own.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category
{
    internal class QuickSeatInitData
    {
        public string ServerUrl { get; set; }

        /// <summary>
        /// Maps each block status to its display text, taken from the server's status dictionary.
        /// </summary>
        public IReadOnlyDictionary<QuickSeatBlockStatus, string> Statuses { get; set; }
        
        public IReadOnlyList<BLLanguage> Languages { get; set; }
        
        public BLBaseGUID DefaultLanguageId { get; set; }
        
        public QuickSeatCategoryConfig QuickSeatCategoryConfig { get; set; }
        /// <summary>
        /// Holds the distinct UI kinds derived from the category's allowed block types;
        /// QuickSeatBlockTypes holds the display names of those same types.
        /// </summary>
        public IReadOnlyList<QuickSeatUiType> QuickSeatBlockUiTypes { get; set; }
        public IReadOnlyDictionary<QuickSeatBlockType, string> QuickSeatBlockTypes { get; set; }
        public IReadOnlyList<InternalLinkType> LinkTypes { get; set; }
        /// <summary>
        /// Each game availability flag is the result of a per-server feature check.
        /// </summary>
        public bool PokerGamesAvailable { get; set; }
        public bool ChinesePokerGamesAvailable { get; set; }
        public bool RummyGamesAvailable { get; set; }
    }
}
