using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core
{
    /// <summary>
    /// Carries the session's languages and features into the windfall setting editor, and the
    /// save of the setting back out of it.
    /// </summary>
    internal class PokerWindfallSettingsBean
    {
        public OperationType OperationType { get; set; }

        /// <summary>
        /// View mode is the only read-only mode.
        /// </summary>
        public bool IsReadOnly => OperationType == OperationType.View;

        public IDictionary<BLBaseGUID, BLLanguage> LanguagesDictionary { get; set; }

        public BLBaseGUID DefaultLanguageId { get; set; }

        public bool TagsFeatureEnabled { get; set; }

        public WebDocPageUrl WebDocPageUrl { get; set; }

        /// <summary>
        /// Sends the setting to the server; true when it took it.
        /// </summary>
        public Func<PokerWindfallSetting, Task<bool>> Save;
    }
}
