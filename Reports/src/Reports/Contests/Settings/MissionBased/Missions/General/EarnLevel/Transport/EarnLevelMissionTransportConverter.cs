/*
 * Converts the earn-level mission to and from TEarnCpLevelMission. Reading keeps only the names,
 * and writing makes an empty transport.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnLevel.Transport
{
    internal class EarnLevelMissionTransportConverter : MissionTransportConverter<TEarnCpLevelMission, EarnLevelMission>
    {
        /// <summary>
        /// Only the transport's names are used; the constants are not read.
        /// </summary>
        protected override EarnLevelMission CreateMission(TEarnCpLevelMission transport, BLConstants constants)
        {
            return new EarnLevelMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Nothing from the mission is set on this new transport here.
        /// </summary>
        protected override TEarnCpLevelMission CreateMissionTransport(EarnLevelMission mission, BLConstants constants)
        {
            return new TEarnCpLevelMission();
        }
    }
}
