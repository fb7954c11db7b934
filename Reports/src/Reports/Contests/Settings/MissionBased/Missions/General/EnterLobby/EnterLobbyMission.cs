/*
 * A general mission that holds only its localized names and reports its kind as
 * MissionType.EnterLobby.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EnterLobby
{
    /// <summary>
    /// The mission of entering the lobby.
    /// </summary>
    internal class EnterLobbyMission : Mission
    {
        /// <summary>
        /// The names pass to the base as given; nothing is copied or checked.
        /// </summary>
        public EnterLobbyMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        /// <summary>
        /// Fixed kind, mapped to the server's id by MissionTypesEnumConverter.
        /// </summary>
        public override MissionType MissionType => MissionType.EnterLobby;
    }
}
