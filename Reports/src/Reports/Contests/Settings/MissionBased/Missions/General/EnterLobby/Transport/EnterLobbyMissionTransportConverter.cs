/*
 * Converts the enter-lobby mission to and from its server transport. Reading keeps only the names,
 * and writing creates an empty transport object.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EnterLobby.Transport
{
    internal class EnterLobbyMissionTransportConverter : MissionTransportConverter<TEnterLobbyMission, EnterLobbyMission>
    {
        /// <summary>
        /// Builds the mission from the names alone; the constants argument is not used.
        /// </summary>
        protected override EnterLobbyMission CreateMission(TEnterLobbyMission transport, BLConstants constants)
        {
            return new EnterLobbyMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Returns a fresh transport; no mission field is copied into it here.
        /// </summary>
        protected override TEnterLobbyMission CreateMissionTransport(EnterLobbyMission mission, BLConstants constants)
        {
            return new TEnterLobbyMission();
        }
    }
}
