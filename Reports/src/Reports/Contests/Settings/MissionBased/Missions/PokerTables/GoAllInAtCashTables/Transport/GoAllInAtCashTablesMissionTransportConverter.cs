/*
 * Converts the go-all-in mission to and from its server transport. Reading keeps only the mission
 * names from the transport. Writing creates an empty transport object.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GoAllInAtCashTables.Transport
{
    internal class GoAllInAtCashTablesMissionTransportConverter : MissionTransportConverter<TGoAllInAtCashTablesMission, GoAllInAtCashTablesMission>
    {
        /// <summary>
        /// The mission is built from the transport's names alone; the constants go unused.
        /// </summary>
        protected override GoAllInAtCashTablesMission CreateMission(TGoAllInAtCashTablesMission transport, BLConstants constants)
        {
            return new GoAllInAtCashTablesMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Nothing of the mission is written into this new transport in this method.
        /// </summary>
        protected override TGoAllInAtCashTablesMission CreateMissionTransport(GoAllInAtCashTablesMission mission, BLConstants constants)
        {
            return new TGoAllInAtCashTablesMission();
        }
    }
}
