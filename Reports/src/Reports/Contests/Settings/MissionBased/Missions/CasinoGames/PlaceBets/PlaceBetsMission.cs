/*
 * A casino-game mission that carries only its localized names and reports its kind as
 * MissionType.PlaceBets.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlaceBets
{
    /// <summary>
    /// The mission of placing bets in casino games.
    /// </summary>
    internal class PlaceBetsMission : Mission
    {
        /// <summary>
        /// Names pass straight to the base, with no copy or check.
        /// </summary>
        public PlaceBetsMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, mapped to the server's id by MissionTypesEnumConverter.
        /// </summary>
        public override MissionType MissionType => MissionType.PlaceBets;
    }
}
