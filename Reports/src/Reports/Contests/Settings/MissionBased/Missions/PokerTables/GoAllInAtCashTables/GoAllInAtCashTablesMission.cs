/*
 * A poker-table mission that holds only its localized names and reports its kind as
 * MissionType.GoAllInAtCashTables.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GoAllInAtCashTables
{
    /// <summary>
    /// The mission of going all-in at cash tables.
    /// </summary>
    internal class GoAllInAtCashTablesMission : Mission
    {
        /// <summary>
        /// The names are handed to the base unchanged; no copy or check is made here.
        /// </summary>
        public GoAllInAtCashTablesMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, mapped to the server's id by MissionTypesEnumConverter.
        /// </summary>
        public override MissionType MissionType => MissionType.GoAllInAtCashTables;
    }
}
