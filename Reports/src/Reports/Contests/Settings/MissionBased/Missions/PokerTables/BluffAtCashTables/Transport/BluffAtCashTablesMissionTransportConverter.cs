/*
 * Converts the bluff-at-cash-tables mission to and from its server transport. Only the names are
 * read from the transport, and writing produces an empty transport object.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.BluffAtCashTables.Transport
{
    internal class BluffAtCashTablesMissionTransportConverter : MissionTransportConverter<TBluffAtCashTablesMission, BluffAtCashTablesMission>
    {
        /// <summary>
        /// Builds the mission from the transport's names alone; the constants argument is not read.
        /// </summary>
        protected override BluffAtCashTablesMission CreateMission(TBluffAtCashTablesMission transport, BLConstants constants)
        {
            return new BluffAtCashTablesMission(GetMissionNames(transport));
        }

        /// <summary>
        /// No field of the mission is set on this new transport in this method.
        /// </summary>
        protected override TBluffAtCashTablesMission CreateMissionTransport(BluffAtCashTablesMission mission, BLConstants constants)
        {
            return new TBluffAtCashTablesMission();
        }
    }
}
