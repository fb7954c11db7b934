/*
 * Holds one payment means property as a type GUID and a string value, and turns it into a
 * transport object through TLConverter so it can be sent over the transport layer.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    public class BLPaymentMeansProperty : ITransportable<TPaymentMeansProperty>
    {
        public BLPaymentMeansProperty(BLBaseGUID type, string value)
        {
            Type = type;
            Value = value;
        }

        public TPaymentMeansProperty CreateTransport()
        {
            // Both fields pass through the TLConverter prepare helpers rather than being assigned
            // raw.
            return new TPaymentMeansProperty { guid = TLConverter.PrepareGuid(Type), value = TLConverter.PrepareString(Value) };
        }

        public BLBaseGUID Type { get; }

        public string Value { get; }
    }
}
