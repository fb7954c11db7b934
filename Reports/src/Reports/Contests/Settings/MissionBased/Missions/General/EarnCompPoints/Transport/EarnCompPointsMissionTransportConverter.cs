/*
 * Converts the earn-comp-points mission to and from its server transport. Only the names are read
 * from the transport, and writing yields an empty transport object.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnCompPoints.Transport
{
    internal class EarnCompPointsMissionTransportConverter : MissionTransportConverter<TEarnCompPointsMission, EarnCompPointsMission>
    {
        /// <summary>
        /// The mission is built from the transport's names alone; the constants are ignored.
        /// </summary>
        protected override EarnCompPointsMission CreateMission(TEarnCompPointsMission transport, BLConstants constants)
        {
            return new EarnCompPointsMission(GetMissionNames(transport));
        }

        /// <summary>
        /// No field of the mission is copied to the new transport in this method.
        /// </summary>
        protected override TEarnCompPointsMission CreateMissionTransport(EarnCompPointsMission mission, BLConstants constants)
        {
            return new TEarnCompPointsMission();
        }
    }
}
