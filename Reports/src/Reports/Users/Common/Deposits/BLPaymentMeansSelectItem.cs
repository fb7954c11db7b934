/*
 * Represents one payment-means choice, made of a guid key and a number. It is read from a
 * transport and written back into a new transport by CreateTransport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    public class BLPaymentMeansSelectItem : ITransportable<TPaymentMeansSelectItem>
    {
        public BLPaymentMeansSelectItem(TPaymentMeansSelectItem transport, IServer server)
        {
            Key = TLConverterBase.GetBaseGUID(transport.guid);
            // Number goes through PrepareString here and again in CreateTransport, so both
            // directions pass it through the same helper.
            Number = TLConverter.PrepareString(transport.number);
        }

        public BLBaseGUID Key { get; }

        public string Number { get; }

        /// <summary>
        /// Each call returns a new transport built from Key and Number.
        /// </summary>
        public TPaymentMeansSelectItem CreateTransport()
        {
            var transport = new TPaymentMeansSelectItem();
            transport.guid = TLConverter.PrepareGuid(Key);
            transport.number = TLConverter.PrepareString(Number);
            return transport;
        }
    }
}
