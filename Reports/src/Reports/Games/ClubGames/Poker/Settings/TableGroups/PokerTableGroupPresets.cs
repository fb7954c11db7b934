/*
 * Holds three list call results, for access rules, tags and rake structure entries, as one bundle
 * of preset data, with no logic of its own.
 */
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class PokerTableGroupPresets
    {
        public ListCallResult<BLAccessRuleItem> AccessRules { get; set; }
        public ListCallResult<string> Tags { get; set; }
        public ListCallResult<BLEntityItem> RakeStructures { get; set; }

    }
}
