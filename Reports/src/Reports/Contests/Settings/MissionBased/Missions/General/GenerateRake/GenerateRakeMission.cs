/*
 * A general mission that holds only its localized names and reports its kind as
 * MissionType.GenerateRake.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.GenerateRake
{
    /// <summary>
    /// The mission of generating rake.
    /// </summary>
    internal class GenerateRakeMission : Mission
    {
        /// <summary>
        /// Names reach the base unchanged, with no copy or check.
        /// </summary>
        public GenerateRakeMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, mapped to the server's id by MissionTypesEnumConverter.
        /// </summary>
        public override MissionType MissionType => MissionType.GenerateRake;
    }
}
