/*
 * Collects the arguments for setting a player deposit and maps them into a transport in
 * CreateTransport. It matches the agent deposit arguments, except that the target is a player sent
 * as playerGuid. Each property passes through a TLConverter Prepare helper, and nothing is
 * validated here.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    public class BLSetPlayerDepositArgs : ITransportable<TSetPlayerDepositArgs>
    {
        public string ReferenceNumber { get; set; }

        public string Note { get; set; }

        public BLBaseGUID PaymentMeans { get; set; }

        public BLBaseGUID Player { get; set; }

        public BLBaseGUID Type { get; set; }

        public BLBaseGUID Currency { get; set; }

        public Money? Amount { get; set; }

        /// <summary>
        /// A fresh transport is built from the current property values on each call, so changing a
        /// property afterwards does not alter transports already returned.
        /// </summary>
        public TSetPlayerDepositArgs CreateTransport()
        {
            var args = new TSetPlayerDepositArgs
            {
                amount = TLConverter.PrepareMoney(Amount),
                currency = TLConverter.PrepareGuid(Currency),
                type = TLConverter.PrepareGuid(Type),
                playerGuid = TLConverter.PrepareGuid(Player),
                paymentMeansGuid = TLConverter.PrepareGuid(PaymentMeans),
                note = TLConverter.PrepareString(Note),
                referenceNumber = TLConverter.PrepareString(ReferenceNumber)
            };
            return args;
        }
    }
}
