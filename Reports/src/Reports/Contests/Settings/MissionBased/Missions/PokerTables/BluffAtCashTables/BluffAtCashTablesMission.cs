/*
 * A poker-table mission that holds only its localized names and reports its kind as
 * MissionType.BluffAtCashTables.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.BluffAtCashTables
{
    /// <summary>
    /// The mission of bluffing at cash tables.
    /// </summary>
    internal class BluffAtCashTablesMission : Mission
    {
        /// <summary>
        /// The names go to the base unchanged; nothing is copied or checked here.
        /// </summary>
        public BluffAtCashTablesMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, which MissionTypesEnumConverter maps to the server's id for this mission.
        /// </summary>
        public override MissionType MissionType => MissionType.BluffAtCashTables;
    }
}
