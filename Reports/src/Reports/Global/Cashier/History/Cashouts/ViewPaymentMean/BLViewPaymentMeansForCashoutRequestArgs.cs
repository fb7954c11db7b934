/*
 * Carries the two GUIDs that identify which payment means to show for which cashout request.
 * CreateTransport packs them into the transport request argument object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    internal class BLViewPaymentMeansForCashoutRequestArgs : ITransportable<TViewPaymentMeansForCashoutRequestArgs>
    {
        /// <summary>
        /// Both IDs are fixed at construction, and the object keeps no other state.
        /// </summary>
        private readonly BLBaseGUID cashoutRequestId;
        private readonly BLBaseGUID paymentMeansId;

        public BLViewPaymentMeansForCashoutRequestArgs(BLBaseGUID cashoutRequestId, BLBaseGUID paymentMeansId)
        {
            this.cashoutRequestId = cashoutRequestId;
            this.paymentMeansId = paymentMeansId;
        }

        #region ITransportable<TViewPaymentMeansForCashoutRequestArgs> Members

        public TViewPaymentMeansForCashoutRequestArgs CreateTransport()
        {
            // Each GUID is passed through TLConverter.PrepareGuid before it is placed in its
            // transport field.
            return new TViewPaymentMeansForCashoutRequestArgs
            {
                cashoutRequestGuid = TLConverter.PrepareGuid(cashoutRequestId),
                paymentMeansGuid = TLConverter.PrepareGuid(paymentMeansId)
            };
        }

        #endregion
    }
}
