/*
 * Converts the place-bets mission to and from its server transport. Only the names are read from
 * the transport, and writing produces an empty transport object.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlaceBets.Transport
{
    internal class PlaceBetsMissionTransportConverter : MissionTransportConverter<TPlaceBetsInCasinoGamesMission, PlaceBetsMission>
    {
        /// <summary>
        /// Uses only the names from the transport; the constants are not read.
        /// </summary>
        protected override PlaceBetsMission CreateMission(TPlaceBetsInCasinoGamesMission transport, BLConstants constants)
        {
            return new PlaceBetsMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Nothing of the mission is written into this new transport here.
        /// </summary>
        protected override TPlaceBetsInCasinoGamesMission CreateMissionTransport(PlaceBetsMission mission, BLConstants constants)
        {
            return new TPlaceBetsInCasinoGamesMission();
        }
    }
}
