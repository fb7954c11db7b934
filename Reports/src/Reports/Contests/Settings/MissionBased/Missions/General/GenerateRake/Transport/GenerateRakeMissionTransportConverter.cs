/*
 * Converts the generate-rake mission to and from its server transport. Reading keeps only the
 * mission names, and writing creates an empty transport object.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.GenerateRake.Transport
{
    internal class GenerateRakeMissionTransportConverter : MissionTransportConverter<TGenerateRakeMission, GenerateRakeMission>
    {
        /// <summary>
        /// The mission is built from the transport's names alone; the constants are ignored.
        /// </summary>
        protected override GenerateRakeMission CreateMission(TGenerateRakeMission transport, BLConstants constants)
        {
            return new GenerateRakeMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Returns a new transport with nothing from the mission copied to it here.
        /// </summary>
        protected override TGenerateRakeMission CreateMissionTransport(GenerateRakeMission mission, BLConstants constants)
        {
            return new TGenerateRakeMission();
        }
    }
}
