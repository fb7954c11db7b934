/*
 * Bundles the lookup data loaded alongside a quick seat category: player access rules, the tags in
 * use, and resolved internal link data for its direct-link blocks.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category
{
    internal class QuickSeatBlocksData
    {
        public DictionaryServiceResult<BLAccessRuleItem> PlayerAccessRules { get; set; }
        public ListCallResult<string> Tags { get; set; }
        public InternalLinksData InternalLinksData { get; set; }
    }
}
