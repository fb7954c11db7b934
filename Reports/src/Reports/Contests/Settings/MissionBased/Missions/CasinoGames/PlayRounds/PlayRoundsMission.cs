/*
 * A casino-game mission that holds only its localized names and reports its kind as
 * MissionType.PlayRounds.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlayRounds
{
    /// <summary>
    /// The mission of playing rounds in casino games.
    /// </summary>
    internal class PlayRoundsMission : Mission
    {
        /// <summary>
        /// The names reach the base as given; nothing is copied or checked.
        /// </summary>
        public PlayRoundsMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, which MissionTypesEnumConverter maps to the server's mission type id.
        /// </summary>
        public override MissionType MissionType => MissionType.PlayRounds;
    }
}
