using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

/// <summary>
/// A comp points level: its names and descriptions by language, and the benefits it gives.
/// </summary>
internal class CompPointsLevel
{
    public CompPointsLevel(BLBaseGUID id, IReadOnlyList<CompPointsLevelName> names, CompPointsLevelBenefits benefits)
    {
        Id = id;
        CompPointsLevelNames = names;
        Benefits = benefits;
    }

    public BLBaseGUID Id { get; }

    public IReadOnlyList<CompPointsLevelName> CompPointsLevelNames { get; private set; }

    public CompPointsLevelBenefits Benefits { get; }

    public void SetLevelNames(IReadOnlyList<CompPointsLevelName> names)
    {
        CompPointsLevelNames = names;
    }

    /// <summary>
    /// The first name given, in the order of the names.
    /// </summary>
    public override string ToString()
    {
        return CompPointsLevelNames.Select(name => name.Name).FirstOrDefault(name => !string.IsNullOrEmpty(name)) ?? Id?.ToString();
    }
}
