/*
 * Holds the state shared by the action logic and the presenter. The action logic fills the data
 * and the Save and EditPokerWindfallSettings delegates. The presenter sets OnLoad, OnSave and
 * Comment.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    internal class WindfallJackpotBean
    {
        public Action<bool> OnLoad;
        public Action Save;
        public Action<bool> OnSave;
        public Action EditPokerWindfallSettings;

        public BLWindfallJackpot WindfallJackpot { get; set; }
        public IDictionary<BLBaseGUID, string> CurrencyCodes { get; set; }
        public IReadOnlyDictionary<BLBaseGUID, string> WalletTypes { get; set; }
        /// <summary>
        /// True when the settings status allows editing; it decides both the link text and whether
        /// settings open for edit or view.
        /// </summary>
        public bool WindfallSettingsEdited { get; set; }
        public string Comment { get; set; }
    }
}
