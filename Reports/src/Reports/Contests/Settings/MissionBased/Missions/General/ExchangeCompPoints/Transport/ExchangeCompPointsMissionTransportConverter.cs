/*
 * Converts the exchange-comp-points mission to and from TExchangeCpMission. Only the names are
 * read from the transport, and writing yields an empty transport object.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.ExchangeCompPoints.Transport
{
    internal class ExchangeCompPointsMissionTransportConverter : MissionTransportConverter<TExchangeCpMission, ExchangeCompPointsMission>
    {
        /// <summary>
        /// Uses only the names read from the transport; the constants go unused.
        /// </summary>
        protected override ExchangeCompPointsMission CreateMission(TExchangeCpMission transport, BLConstants constants)
        {
            return new ExchangeCompPointsMission(GetMissionNames(transport));
        }

        /// <summary>
        /// Nothing of the mission is written into the new transport in this method.
        /// </summary>
        protected override TExchangeCpMission CreateMissionTransport(ExchangeCompPointsMission mission, BLConstants constants)
        {
            return new TExchangeCpMission();
        }
    }
}
