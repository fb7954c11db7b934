/*
 * Carries a list of coin amounts as a TMoney array and holds no other data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJokerslotSupportedCoins : TBaseTransportObject
    {
        public TMoney[] coins;
    }
}
