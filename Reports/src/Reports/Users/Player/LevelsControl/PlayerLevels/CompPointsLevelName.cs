using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

/// <summary>
/// A level's name and description in one language.
/// </summary>
internal class CompPointsLevelName
{
    public CompPointsLevelName(BLBaseGUID language, string name)
    {
        Language = language;
        Name = name;
    }

    public BLBaseGUID Language { get; }

    public string Name { get; }

    public string Description { get; set; }
}
