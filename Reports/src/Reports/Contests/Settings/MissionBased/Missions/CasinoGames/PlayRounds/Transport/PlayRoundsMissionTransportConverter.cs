/*
 * Converts the play-rounds mission to and from TPlayRoundInCasinoGamesMission. Reading keeps only
 * the mission names, and writing creates an empty transport.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlayRounds.Transport
{
    internal class PlayRoundsMissionTransportConverter : MissionTransportConverter<TPlayRoundInCasinoGamesMission, PlayRoundsMission>
    {
        /// <summary>
        /// Only the names read from the transport are used; the constants go unused.
        /// </summary>
        protected override PlayRoundsMission CreateMission(TPlayRoundInCasinoGamesMission transport, BLConstants constants)
        {
            return new PlayRoundsMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Returns a new transport with nothing from the mission set on it here.
        /// </summary>
        protected override TPlayRoundInCasinoGamesMission CreateMissionTransport(PlayRoundsMission mission, BLConstants constants)
        {
            return new TPlayRoundInCasinoGamesMission();
        }
    }
}
