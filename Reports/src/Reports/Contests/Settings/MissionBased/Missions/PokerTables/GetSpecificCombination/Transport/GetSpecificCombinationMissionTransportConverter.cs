/*
 * Converts the specific-combination mission to and from its server transport. Reading keeps only
 * the names found in the transport. Writing makes a bare transport of the matching type.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GetSpecificCombination.Transport
{
    internal class GetSpecificCombinationMissionTransportConverter : MissionTransportConverter<TGetSpecificCombinationMission, GetSpecificCombinationMission>
    {
        /// <summary>
        /// Only the names read by GetMissionNames are used; the constants are ignored.
        /// </summary>
        protected override GetSpecificCombinationMission CreateMission(TGetSpecificCombinationMission transport, BLConstants constants)
        {
            return new GetSpecificCombinationMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Returns a fresh transport; nothing from the mission is copied to it here.
        /// </summary>
        protected override TGetSpecificCombinationMission CreateMissionTransport(GetSpecificCombinationMission mission, BLConstants constants)
        {
            return new TGetSpecificCombinationMission();
        }
    }
}
