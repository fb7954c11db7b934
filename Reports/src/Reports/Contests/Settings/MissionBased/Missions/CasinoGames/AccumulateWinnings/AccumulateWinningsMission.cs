/*
 * A casino-game mission that holds only its localized names and reports its kind as
 * MissionType.AccumulateWinnings.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.AccumulateWinnings
{
    /// <summary>
    /// The mission of accumulating winnings in casino games.
    /// </summary>
    internal class AccumulateWinningsMission : Mission
    {
        /// <summary>
        /// The names go to the base unchanged; nothing is copied or checked here.
        /// </summary>
        public AccumulateWinningsMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, which MissionTypesEnumConverter maps to the server's id for accumulating
        /// winnings.
        /// </summary>
        public override MissionType MissionType => MissionType.AccumulateWinnings;
    }
}
