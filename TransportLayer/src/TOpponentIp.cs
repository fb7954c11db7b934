/*
 * Pairs an IP address string with its TIpLocation. TOpponentTournamentPlayer.ips holds values of
 * this type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentIp : TBaseTransportObject
    {
        public string ip;
        public TIpLocation location;
    }
}
