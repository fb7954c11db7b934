/*
 * Wraps the payment-means server calls for one IServer. Each method builds an argument array and
 * passes it to SimplifiedServiceCall.AsyncCallTask along with a method id and the expected result
 * type or types. The resulting task is returned without being awaited, so callers handle
 * completion and errors. Property collections are turned into transport objects with
 * CreateTransport before they are sent. View and edit share one private helper and differ only in
 * the method id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PaymentMeans;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    public class PaymentMeansRepository
    {
        /// <summary>
        /// Set once in the constructor and used as the target of every call.
        /// </summary>
        private readonly IServer server;

        public PaymentMeansRepository(IServer server)
        {
            this.server = server;
        }


        /// <summary>
        /// ToArray enumerates the properties when the call is made, so later changes to the source
        /// collection are not sent; a null collection makes Select throw ArgumentNullException.
        /// </summary>
        public Task<AsyncCallEventArgs> CreatePaymentMeansForPlayer(BLBaseGUID playerId, BLBaseGUID paymentMeansId, IEnumerable<BLPaymentMeansProperty> properties)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CREATE_PAYMENT_MEANS_FOR_PLAYER, server, new object[] { playerId, paymentMeansId, properties.Select(prop => prop.CreateTransport()).ToArray() }, typeof(BLPaymentMeansListItem));
        }

        /// <summary>
        /// Same argument layout as the player variant, but it sends the agent id and the
        /// agent-specific method id.
        /// </summary>
        public Task<AsyncCallEventArgs> CreatePaymentMeansForAgent(BLBaseGUID agentId, BLBaseGUID paymentMeansId, IEnumerable<BLPaymentMeansProperty> properties)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CREATE_PAYMENT_MEANS_FOR_AGENT, server, new object[] { agentId, paymentMeansId, properties.Select(prop => prop.CreateTransport()).ToArray() }, typeof(BLPaymentMeansListItem));
        }


        /// <summary>
        /// Passes a list of two expected result types instead of one, so the reply may be either a
        /// payment-means list item or a player payment-means list item.
        /// </summary>
        public Task<AsyncCallEventArgs> MarkPaymentMeansAsActive(BLBaseGUID paymentMeansId)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.MARK_PAYMENT_MEANS_AS_ACTIVE, server, new object[] { paymentMeansId }, new List<Type> { typeof(BLPaymentMeansListItem), typeof(BLPlayerPaymentMeansListItem) });
        }


        public Task<AsyncCallEventArgs> MarkPaymentMeansAsDeleted(BLBaseGUID paymentMeansId)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.MARK_PAYMENT_MEANS_AS_DELETED, server, new object[] { paymentMeansId }, new List<Type> { typeof(BLPaymentMeansListItem), typeof(BLPlayerPaymentMeansListItem) });
        }

        /// <summary>
        /// Sends only the cashout request id, unlike the method below, which also names a specific
        /// payment means.
        /// </summary>
        public Task<AsyncCallEventArgs> ViewPaymentMeansSavedInCashoutRequest(BLBaseGUID cashoutRequestId)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.VIEW_PAYMENT_MEANS_SAVED_IN_CASHOUT_REQUEST, server, new object[] { cashoutRequestId }, typeof(BLPaymentMeansView));
        }

        /// <summary>
        /// Wraps both ids in an args object and sends its transport form as the single argument.
        /// </summary>
        public Task<AsyncCallEventArgs> ViewPaymentMeansForCashoutRequest(BLBaseGUID cashoutRequestId, BLBaseGUID paymentMeanId)
        {
            var blArgs = new BLViewPaymentMeansForCashoutRequestArgs(cashoutRequestId, paymentMeanId);

            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.VIEW_PAYMENT_MEANS_FOR_CASHOUT_REQUEST, server, new object[] { blArgs.CreateTransport() }, typeof(BLPaymentMeansView));
        }

        /// <summary>
        /// The argument identifies a payment-means type, and the reply holds that type's property
        /// descriptions.
        /// </summary>
        public Task<AsyncCallEventArgs> GetPaymentMeansPropertiesByType(BLBaseGUID paymentMeansType)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.LIST_PAYMENT_MEANS_PROPERTIES_DESCRIPTIONS, server, new object[] { paymentMeansType }, typeof(BLPaymentMeansPropertyDescription));
        }

        public Task<AsyncCallEventArgs> GetPaymentMeansForView(BLBaseGUID paymentMeansId)
        {
            return GetViewPaymentMeans(MethodIdCM.VIEW_PAYMENT_MEANS, paymentMeansId);
        }

        public Task<AsyncCallEventArgs> GetPaymentMeansForEdit(BLBaseGUID paymentMeansId)
        {
            return GetViewPaymentMeans(MethodIdCM.GET_PAYMENT_MEANS_FOR_EDIT, paymentMeansId);
        }

        /// <summary>
        /// Shared by view and edit: sends the id alone and expects a payment-means view in return.
        /// </summary>
        private Task<AsyncCallEventArgs> GetViewPaymentMeans(MethodId methodName, BLBaseGUID paymentMeansId)
        {
            return SimplifiedServiceCall.AsyncCallTask(methodName, server, new object[] { paymentMeansId }, typeof(BLPaymentMeansView));
        }

        /// <summary>
        /// Sends the id together with the full converted property set.
        /// </summary>
        public Task<AsyncCallEventArgs> UpdatePaymentMean(BLBaseGUID paymentMeansId, IEnumerable<BLPaymentMeansProperty> properties)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UPDATE_PAYMENT_MEANS, server, new object[] { paymentMeansId, properties.Select(prop => prop.CreateTransport()).ToArray() }, typeof(BLPaymentMeansListItem));
        }
    }
}
