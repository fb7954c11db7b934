/*
 * Converts between the upgrade-comp-points-level bonus transport and editable properties. The
 * constructor reads both fields, and CreateTransport writes them back into a new transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// Moves the player to a comp points level, forcibly or only upwards.
    /// </summary>
    internal class BLUpgradeCpLevelBonusSetting : BLBaseBonusSetting
    {
        public BLUpgradeCpLevelBonusSetting(TUpgradeCpLevelBonusSetting transport)
        {
            ChangeForcibly = transport.changeForcibly;
            UpgradeCpLevel = transport.upgradeCpLevel.GetBaseGUID();
        }

        public bool ChangeForcibly { get; set; }

        /// <summary>
        /// The level id; BonusSettingDescription shows its name when the data knows it.
        /// </summary>
        public BLBaseGUID UpgradeCpLevel { get; set; }

        public override TAbstractBonusSetting CreateTransport()
        {
            return new TUpgradeCpLevelBonusSetting
            {
                changeForcibly = ChangeForcibly,
                upgradeCpLevel = UpgradeCpLevel.PrepareGuid()
            };
        }
    }
}
