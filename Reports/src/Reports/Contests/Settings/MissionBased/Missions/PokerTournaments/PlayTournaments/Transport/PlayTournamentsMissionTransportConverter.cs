/*
 * Maps the tournament-playing mission between TPlayTournamentsMission and its model. Loading keeps
 * only the names read by the inherited GetMissionNames. Saving creates a blank
 * TPlayTournamentsMission, since PlayTournamentsMission has no fields of its own for this class to
 * copy.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments.Transport
{
    internal class PlayTournamentsMissionTransportConverter : MissionTransportConverter<TPlayTournamentsMission, PlayTournamentsMission>
    {
        protected override PlayTournamentsMission CreateMission(TPlayTournamentsMission transport, BLConstants constants)
        {
            return new PlayTournamentsMission(GetMissionNames(transport));
        }

        protected override TPlayTournamentsMission CreateMissionTransport(PlayTournamentsMission mission, BLConstants constants)
        {
            return new TPlayTournamentsMission();
        }
    }
}
