/*
 * Holds a snapshot of an existing player cashout request: its Guid, user, pending amount, combined
 * user comment, payment system and means, and tax. It then converts that snapshot to a
 * TPlayerCashoutRequest transport. Only the player's GUID and the pending amount are written into
 * the transport; the other copied values are available only through the properties.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class BLNewPlayerCashoutRequest : BLBaseLogicTransportable<TPlayerCashoutRequest>
    {
        private readonly BLUser user;
        private readonly Money pendingAmount;
        private readonly string comment;
        private readonly BLBaseGUID paymentSystem;
        private readonly BLBaseGUID paymentMeans;
        private readonly Money taxAmount;

        public BLNewPlayerCashoutRequest(BLPlayerCashoutRequest cashoutRequest)
        {
            // Gives this object the same Guid as the request it was built from.
            Guid = cashoutRequest.Guid;

            user = cashoutRequest.User;
            pendingAmount = cashoutRequest.PendingAmount;
            // UserComment already has the user comment prefix joined in by the base request's
            // constructor.
            comment = cashoutRequest.UserComment;
            paymentSystem = cashoutRequest.PaymentSystem;
            paymentMeans = cashoutRequest.PaymentMeans;
            taxAmount = cashoutRequest.TaxAmount;
        }

        public BLUser User
        {
            get { return user; }
        }

        public Money PendingAmount
        {
            get { return pendingAmount; }
        }

        public string Comment
        {
            get { return comment; }
        }

        public BLBaseGUID PaymentSystem
        {
            get { return paymentSystem; }
        }

        public BLBaseGUID PaymentMeans
        {
            get { return paymentMeans; }
        }

        public Money TaxAmount
        {
            get { return taxAmount; }
        }


        /// <summary>
        /// The transport user has only its guid set, so user must not be null when this runs. The
        /// comment, payment, means and tax values are left out.
        /// </summary>
        protected override TPlayerCashoutRequest ConverToTransport()
        {
            return new TPlayerCashoutRequest
            {
                player = new TUser
                {
                    guid = TLConverter.PrepareGuid(user.Guid),
                },

                pendingAmount = TLConverter.PrepareMoney(pendingAmount)
            };
        }
    }
}
