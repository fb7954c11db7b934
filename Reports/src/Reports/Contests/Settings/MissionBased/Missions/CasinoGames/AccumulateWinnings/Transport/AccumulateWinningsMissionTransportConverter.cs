/*
 * Converts the accumulate-winnings mission to and from its server transport. Reading keeps only
 * the mission names taken from the transport. Writing creates an empty transport object of the
 * matching type.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.AccumulateWinnings.Transport
{
    internal class AccumulateWinningsMissionTransportConverter : MissionTransportConverter<TAccumulateWinningsInCasinoGamesMission, AccumulateWinningsMission>
    {
        /// <summary>
        /// Only the names read by GetMissionNames are used; the constants are ignored.
        /// </summary>
        protected override AccumulateWinningsMission CreateMission(TAccumulateWinningsInCasinoGamesMission transport, BLConstants constants)
        {
            return new AccumulateWinningsMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Nothing from the mission is set on the new transport in this method.
        /// </summary>
        protected override TAccumulateWinningsInCasinoGamesMission CreateMissionTransport(AccumulateWinningsMission mission, BLConstants constants)
        {
            return new TAccumulateWinningsInCasinoGamesMission();
        }
    }
}
