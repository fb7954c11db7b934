/*
 * Groups jackpot records with a single double-valued jackpotsPercent that applies to the whole
 * set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJackpots : TBaseTransportObject
    {
        public TJackpot[] jackpots;
        public double jackpotsPercent;
    }
}
