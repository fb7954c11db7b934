/*
 * Converts the winning-streak mission to and from its server transport. Reading keeps only the
 * names found in the transport, and writing makes a bare transport of the matching type.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.GetWinningStreak.Transport
{
    internal class GetWinningStreakMissionTransportConverter : MissionTransportConverter<TGetWinningStreakInCasinoGamesMission, GetWinningStreakMission>
    {
        /// <summary>
        /// Builds the mission from the transport's names alone; the constants argument is not read.
        /// </summary>
        protected override GetWinningStreakMission CreateMission(TGetWinningStreakInCasinoGamesMission transport, BLConstants constants)
        {
            return new GetWinningStreakMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Returns a fresh transport; no field of the mission is copied into it here.
        /// </summary>
        protected override TGetWinningStreakInCasinoGamesMission CreateMissionTransport(GetWinningStreakMission mission, BLConstants constants)
        {
            return new TGetWinningStreakInCasinoGamesMission();
        }
    }
}
