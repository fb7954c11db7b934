/*
 * Converts the play-hands mission to and from its server transport. Only the names are read from
 * the transport, and writing yields an empty transport object.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.PlayHands.Transport
{
    internal class PlayHandsMissionTransportConverter : MissionTransportConverter<TPlayHandsMission, PlayHandsMission>
    {
        /// <summary>
        /// Uses only the names from the transport; the constants are not read.
        /// </summary>
        protected override PlayHandsMission CreateMission(TPlayHandsMission transport, BLConstants constants)
        {
            return new PlayHandsMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Returns a new transport with no mission field copied to it here.
        /// </summary>
        protected override TPlayHandsMission CreateMissionTransport(PlayHandsMission mission, BLConstants constants)
        {
            return new TPlayHandsMission();
        }
    }
}
