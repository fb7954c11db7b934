/*
 * A poker-table mission that holds only its localized names and reports its kind as
 * MissionType.PlayHands.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.PlayHands
{
    /// <summary>
    /// The mission of playing hands.
    /// </summary>
    internal class PlayHandsMission : Mission
    {
        /// <summary>
        /// Names reach the base as given, with no copy or check.
        /// </summary>
        public PlayHandsMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, mapped to the server's id by MissionTypesEnumConverter.
        /// </summary>
        public override MissionType MissionType => MissionType.PlayHands;
    }
}
