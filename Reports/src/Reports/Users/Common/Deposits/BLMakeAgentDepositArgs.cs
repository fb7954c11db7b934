/*
 * Collects the arguments for making an agent deposit as settable properties. CreateTransport maps
 * them into a transport, with each value going through the matching TLConverter Prepare helper.
 * Nothing is validated here, and the properties can be set in any order.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    public class BLMakeAgentDepositArgs : ITransportable<TMakeAgentDepositArgs>
    {
        public string ReferenceNumber { get; set; }

        public string Note { get; set; }

        public BLBaseGUID PaymentMeans { get; set; }

        public BLBaseGUID Agent { get; set; }

        public BLBaseGUID Type { get; set; }

        public BLBaseGUID Currency { get; set; }

        /// <summary>
        /// Amount is nullable and reaches PrepareMoney as it stands, null included.
        /// </summary>
        public Money? Amount { get; set; }

        /// <summary>
        /// A fresh transport is built from the current property values on every call, so earlier
        /// transports are not affected by later changes.
        /// </summary>
        public TMakeAgentDepositArgs CreateTransport()
        {
            var args = new TMakeAgentDepositArgs
            {
                amount = TLConverter.PrepareMoney(Amount),
                currency = TLConverter.PrepareGuid(Currency),
                type = TLConverter.PrepareGuid(Type),
                agentGuid = TLConverter.PrepareGuid(Agent),
                paymentMeansGuid = TLConverter.PrepareGuid(PaymentMeans),
                note = TLConverter.PrepareString(Note),
                referenceNumber = TLConverter.PrepareString(ReferenceNumber)
            };
            return args;
        }
    }
}
