namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;

/// <summary>
/// A bonus setting shown in a list of bonuses, with the data it is described by.
/// </summary>
internal class BonusSettingDescriptionViewModel
{
    public BonusSettingDescriptionViewModel(BLBaseBonusSetting bonusSetting, BonusSettingsData data)
    {
        BonusSetting = bonusSetting;
    }

    public BLBaseBonusSetting BonusSetting { get; }
}
