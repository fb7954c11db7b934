/*
 * Adds to the base bonus-setting view model a text Bonus, taken from a BonusSettingDescription
 * built from the same setting and data.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;

internal class StringBonusSettingDescriptionViewModel : BonusSettingDescriptionViewModel
{
    public StringBonusSettingDescriptionViewModel(
        BLBaseBonusSetting bonusSetting,
        BonusSettingsData bean) : base(bonusSetting, bean)
    {
        Bonus = new BonusSettingDescription(bonusSetting, bean).Bonus;
    }

    public string Bonus { get; }
}
