using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core
{
    /// <summary>
    /// Carries the session's languages and features into the windfall setting editor.
    /// </summary>
    internal class PokerWindfallSettingsBean
    {
        public IDictionary<BLBaseGUID, BLLanguage> LanguagesDictionary { get; set; }

        public BLBaseGUID DefaultLanguageId { get; set; }

        public bool TagsFeatureEnabled { get; set; }
    }
}
