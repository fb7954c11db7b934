/*
 * Wraps a transport-layer initiator for reports. The constructor copies its face and name
 * unchanged and converts its type and status references into BLBaseGUID identifiers.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal class BLInitiator : BLBaseIdentifiableObject<TInitiator>
    {
        public BLInitiator(TInitiator promoInitiator) : base(promoInitiator)
        {
            this.Face = promoInitiator.face;
            this.Name = promoInitiator.name;
            // Only Type and Status go through TLConverterBase.GetBaseGUID; Face and Name stay as
            // raw strings.
            this.Type = TLConverterBase.GetBaseGUID(promoInitiator.type);
            this.Status = TLConverterBase.GetBaseGUID(promoInitiator.status);
        }

        public string Face { get; }
        public string Name { get; }
        public BLBaseGUID Type { get; }
        public BLBaseGUID Status { get; }
    }
}
