using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// An object of the server's code tables (a payment system, a template type...) known by the
    /// id it came with; two such objects with one id are equal.
    /// </summary>
    [Serializable]
    public abstract class BLBaseIdentifiableObject<T> where T : TIdentifiableTransportObject
    {
        protected BLBaseIdentifiableObject(T transport)
        {
            Guid = TLConverterBase.GetBaseGUID(transport.guid);
        }

        public BLBaseGUID Guid { get; }

        public override bool Equals(object obj)
        {
            return obj is BLBaseIdentifiableObject<T> other && Equals(Guid, other.Guid);
        }

        public override int GetHashCode()
        {
            return Guid?.GetHashCode() ?? 0;
        }
    }
}
