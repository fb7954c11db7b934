using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    /// <summary>
    /// Expiration of a granted ticket or game bonus. Its transport carries no values, so every
    /// expiration equals every other.
    /// </summary>
    public class BLExpiration : ITransportable<TExpiration>
    {
        public BLExpiration()
        {
        }

        public BLExpiration(TExpiration transport)
        {
        }

        public BLExpiration(BLExpiration expiration)
        {
        }

        public TExpiration CreateTransport()
        {
            return new TExpiration();
        }

        public override bool Equals(object obj)
        {
            return obj is BLExpiration;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}
