/*
 * Converts the win-hands-against-combination mission to and from its server transport. Reading
 * keeps only the names found in the transport. Writing makes a bare transport of the matching
 * type, with nothing of the mission copied into it.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.WinHandsAgainstCombination.Transport
{
    internal class WinHandsAgainstCombinationTransportConverter : MissionTransportConverter<TWinHandsAgainstCombinationMission, WinHandsAgainstCombinationMission>
    {
        /// <summary>
        /// Builds the mission from the names read by GetMissionNames alone; the constants argument
        /// is not used.
        /// </summary>
        protected override WinHandsAgainstCombinationMission CreateMission(TWinHandsAgainstCombinationMission transport, BLConstants constants)
        {
            return new WinHandsAgainstCombinationMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Returns a fresh transport; no field of the mission is set on it in this method.
        /// </summary>
        protected override TWinHandsAgainstCombinationMission CreateMissionTransport(WinHandsAgainstCombinationMission mission, BLConstants constants)
        {
            return new TWinHandsAgainstCombinationMission();
        }
    }
}
