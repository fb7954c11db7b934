/*
 * Defines the mission kind for winning hands against a combination; it holds no data beyond the
 * names list passed unchanged to the Mission base, and it reports
 * MissionType.WinHandsAgainstCombination so code comparing mission kinds can tell it apart.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.WinHandsAgainstCombination
{
    /// <summary>
    /// The mission of winning hands against a combination.
    /// </summary>
    internal class WinHandsAgainstCombinationMission : Mission
    {
        public WinHandsAgainstCombinationMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        public override MissionType MissionType => MissionType.WinHandsAgainstCombination;
    }
}
