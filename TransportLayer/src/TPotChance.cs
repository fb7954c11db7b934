/*
 * Pairs a numbered pot with an amount and a chance, both of type TDecimal.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPotChance : TBaseTransportObject
    {
        public TDecimal amount;
        public TDecimal chance;
        public int number;
    }
}
