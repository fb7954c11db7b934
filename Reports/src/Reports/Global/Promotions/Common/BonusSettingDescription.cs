/*
 * Builds the display text of a bonus setting. The text starts with the type name known to the
 * data, or with the class name when none is found, and then adds details for the setting's own
 * kind.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// One line that tells what a bonus setting gives: the name of its type, and the level, ticket
    /// or draw that it names.
    /// </summary>
    internal class BonusSettingDescription
    {
        public BonusSettingDescription(BLBaseBonusSetting bonusSetting, BonusSettingsData data)
        {
            BLBaseGUID type = data.TypeOf(bonusSetting);
            // Example: when no type name is known for an upgrade setting, the text starts with
            // BLUpgradeCpLevelBonusSetting.
            string name = type != null && data.TypeNames.TryGetValue(type, out string typeName) ? typeName : bonusSetting.GetType().Name;
            Bonus = name + Details(bonusSetting, data);
        }

        public string Bonus { get; }

        private static string Details(BLBaseBonusSetting bonusSetting, BonusSettingsData data)
        {
            switch (bonusSetting)
            {
                case BLUpgradeCpLevelBonusSetting upgrade:
                    // Falls back to the level id's text, or an empty string when there is no
                    // level; a forced change adds " (forcibly)".
                    string level = upgrade.UpgradeCpLevel != null && data.LevelNames.TryGetValue(upgrade.UpgradeCpLevel, out string levelName) ? levelName : upgrade.UpgradeCpLevel?.ToString();
                    return ": " + level + (upgrade.ChangeForcibly ? " (forcibly)" : string.Empty);
                case BLTicketBonusSetting ticket:
                    return ": " + ticket.TicketSettingsId;
                case BLSpecificTicketBonusSetting ticket:
                    return ": " + ticket.TicketTournamentId;
                case BLRandomPrizeBonusSetting randomPrize:
                    return ": " + randomPrize.Name;
                // Any other kind of setting shows the type name alone.
                default:
                    return string.Empty;
            }
        }
    }
}
