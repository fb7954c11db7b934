using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

/// <summary>
/// What a level gives its players: the bonus settings paid as the level's benefit.
/// </summary>
internal class CompPointsLevelBenefits
{
    public IReadOnlyList<BLBaseBonusSetting> BonusesSettings { get; set; }
}
