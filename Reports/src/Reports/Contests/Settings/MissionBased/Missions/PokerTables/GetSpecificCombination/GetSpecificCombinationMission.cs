/*
 * A poker-table mission that holds only its localized names and reports its kind as
 * MissionType.GetSpecificCombination.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GetSpecificCombination
{
    /// <summary>
    /// The mission of getting a specific combination.
    /// </summary>
    internal class GetSpecificCombinationMission : Mission
    {
        /// <summary>
        /// The names pass straight to the base, with no copy or check made here.
        /// </summary>
        public GetSpecificCombinationMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, which MissionTypesEnumConverter maps to the server's id for this mission
        /// type.
        /// </summary>
        public override MissionType MissionType => MissionType.GetSpecificCombination;
    }
}
