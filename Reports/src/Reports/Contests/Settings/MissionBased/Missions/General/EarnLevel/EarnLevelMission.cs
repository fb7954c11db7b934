/*
 * A general mission that holds only its localized names and reports its kind as
 * MissionType.EarnLevel.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnLevel
{
    /// <summary>
    /// The mission of reaching a comp points level.
    /// </summary>
    internal class EarnLevelMission : Mission
    {
        /// <summary>
        /// Names are handed to the base unchanged, with no copy or check.
        /// </summary>
        public EarnLevelMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, mapped to the server's id by MissionTypesEnumConverter.
        /// </summary>
        public override MissionType MissionType => MissionType.EarnLevel;
    }
}
