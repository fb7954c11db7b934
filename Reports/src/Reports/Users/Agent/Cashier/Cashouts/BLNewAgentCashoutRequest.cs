/*
 * Builds the cashout request object sent to the server when a request is approved for an agent. It
 * can be created from an agent cashout row or from a player cashout request. Both constructors
 * copy the Guid, user, pending amount, comment, payment system and payment means in the same way.
 * ConverToTransport puts only the user Guid and pending amount into the transport; the other
 * values reach callers through the getters. BLSetCashoutRequestApproveForAgentArgs nests the
 * result via CreateTransport.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    internal class BLNewAgentCashoutRequest : BLBaseLogicTransportable<TAgentCashoutRequest>
    {
        private readonly BLUser user;

        private readonly Money pendingAmount;

        private readonly string comment;

        private readonly BLBaseGUID paymentSystem;

        private readonly BLBaseGUID paymentMeans;

        public BLNewAgentCashoutRequest(BLAgentCashout agentCashout)
        {
            this.Guid = agentCashout.Guid;
            // An agent row holds a BLAgentInfo, so it is converted with UserHelper. This lets both
            // constructors fill user with the same BLUser type.
            this.user = UserHelper.ConvertAgentToUser(agentCashout.Agent);
            this.pendingAmount = agentCashout.PendingAmount;
            this.comment = agentCashout.UserComment;
            this.paymentSystem = agentCashout.PaymentSystem;
            this.paymentMeans = agentCashout.PaymentMeans;
        }

        public BLNewAgentCashoutRequest(BLPlayerCashoutRequest cashoutRequest)
        {
            this.Guid = cashoutRequest.Guid;
            // A player request already carries a BLUser, so it is taken as is.
            this.user = cashoutRequest.User;
            this.pendingAmount = cashoutRequest.PendingAmount;
            this.comment = cashoutRequest.UserComment;
            this.paymentSystem = cashoutRequest.PaymentSystem;
            this.paymentMeans = cashoutRequest.PaymentMeans;
        }

        #region Implementation

        public BLUser User
        {
            get
            {
                return this.user;
            }
        }

        public Money PendingAmount
        {
            get
            {
                return this.pendingAmount;
            }
        }

        public string Comment
        {
            get
            {
                return this.comment;
            }
        }

        public BLBaseGUID PaymentSystem
        {
            get
            {
                return this.paymentSystem;
            }
        }

        public BLBaseGUID PaymentMeans
        {
            get
            {
                return this.paymentMeans;
            }
        }

        protected override TAgentCashoutRequest ConverToTransport()
        {
            var transport = new TAgentCashoutRequest();
            // Only the guid of the agent info is set, taken from user. For a request built from a
            // player cashout, this places that request's user Guid in the agent field.
            transport.agent = new TAgentInfo { guid = TLConverter.PrepareGuid(this.user.Guid) };
            transport.pendingAmount = TLConverter.PrepareMoney(this.pendingAmount);

            return transport;
        }

        #endregion
    }
}
