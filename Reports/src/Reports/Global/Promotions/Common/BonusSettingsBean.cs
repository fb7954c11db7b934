using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// Bonus settings being edited, shared between an action logic and its form.
    /// </summary>
    internal class BonusSettingsBean
    {
        public BonusSettingsBean()
        {
            BonusSettings = new List<BLBaseBonusSetting>();
        }

        /// <summary>
        /// Fires when the form's data has loaded, with the load's success.
        /// </summary>
        public Action<bool> OnLoad;

        public IReadOnlyList<BLBaseBonusSetting> BonusSettings { get; private set; }

        /// <summary>
        /// The kinds of bonus the editor offers, by type id, with their names.
        /// </summary>
        public IDictionary<BLBaseGUID, string> AvailableBonusTypes { get; set; } = new Dictionary<BLBaseGUID, string>();

        /// <summary>
        /// What the settings are described with (type and level names); null until loaded.
        /// </summary>
        public BonusSettingsData Data { get; set; }

        public void SetBonusSettings(IEnumerable<BLBaseBonusSetting> bonusSettings)
        {
            BonusSettings = bonusSettings?.ToList() ?? new List<BLBaseBonusSetting>();
        }
    }
}
