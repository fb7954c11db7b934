/*
 * Maps the knock-out mission between its transport class and its model. Loading builds the model
 * only from the names that the inherited GetMissionNames reads from the transport. Saving returns
 * a new, empty TKickPlayersMission, because this class fills in nothing itself.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.KickPlayers.Transport
{
    internal class KickPlayersMissionTransportConverter : MissionTransportConverter<TKickPlayersMission, KickPlayersMission>
    {
        protected override KickPlayersMission CreateMission(TKickPlayersMission transport, BLConstants constants)
        {
            return new KickPlayersMission(GetMissionNames(transport));
        }

        protected override TKickPlayersMission CreateMissionTransport(KickPlayersMission mission, BLConstants constants)
        {
            return new TKickPlayersMission();
        }
    }
}
