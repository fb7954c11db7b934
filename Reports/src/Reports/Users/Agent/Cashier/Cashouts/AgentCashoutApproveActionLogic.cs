/*
 * Cashout dialog logic for agents, with two modes. AgentCompulsoryCashoutAction builds it from
 * BLAgentInfo, with no cashout request behind it. AgentCashoutApproveAction builds it from a
 * BLNewAgentCashoutRequest, which prefills the payment system and means. In both modes the
 * payment-means permission is checked, and ViewPaymentMeans is hooked into the bean. The base
 * class drives LoadUserWallets, LoadMeans and LoadBalance, each an asynchronous server call with
 * its own completion handler. Saving ends in Cashout or CompulsoryCashout, which send argument
 * objects and report back through SavingDataCompleted.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    internal class AgentCashoutApproveActionLogic : BaseCashoutApproveActionLogic
    {
        /// <summary>
        /// Left null by the agent-info constructor; ViewPaymentMeans and Cashout then pass a null
        /// request onward.
        /// </summary>
        private readonly BLNewAgentCashoutRequest cashoutRequest;

        public AgentCashoutApproveActionLogic(BLAgentInfo agentInfo, string viewPaymentMeansPermission, IServer server)
            : base(GetSessionData(server).Constants.UserTypes.Agent,
                   agentInfo.Guid, agentInfo.Login, agentInfo.FullName, (BLBaseGUID)agentInfo.Status.Selected, server, null)
        {
            // The permission decides whether the bean enables viewing payment means; the handler
            // is attached in either case.
            bean.ViewPaymentMeansEnabled = PermissionsUtils.Check(viewPaymentMeansPermission, server);
            bean.ViewPaymentMeans = ViewPaymentMeans;
        }

        public AgentCashoutApproveActionLogic(BLNewAgentCashoutRequest cashoutRequest, string viewPaymentMeansPermission, IServer server)
            : base(cashoutRequest.User, cashoutRequest.PendingAmount, cashoutRequest.Comment, server, null)
        {
            this.cashoutRequest = cashoutRequest;

            // Preselects the payment system and means the agent chose in the request, so the
            // approver starts from them.
            bean.PaymentSystemId = cashoutRequest.PaymentSystem;
            bean.PaymentMeansId = cashoutRequest.PaymentMeans;

            bean.ViewPaymentMeansEnabled = PermissionsUtils.Check(viewPaymentMeansPermission, server);
            bean.ViewPaymentMeans = ViewPaymentMeans;
        }

        private static BLSessionData GetSessionData(IServer server)
        {
            return SessionDataCache.Instance[server];
        }

        #region implemented abstract members of BaseCashoutApproveActionLogic

        protected override void LoadUserWallets()
        {
	        // Sends userId as it is, while LoadMeans and LoadBalance convert it with TLConverter
	        // first.
	        SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_AGENT_VISIBLE_CASH_WALLETS, server, new object[] { userId }, UserWalletsLoadingCompleted);
        }

        protected override void LoadMeans()
        {
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_AVAILABLE_CASHOUT_MEANS_FOR_AGENT, server, new object[] { TLConverter.PrepareGuid(userId) }, UserMeansLoadingCompleted);
        }

        protected override void LoadBalance()
        {
	        // Asks for the balance of the current wallet only, with the single user wrapped as a
	        // one-element id array.
	        SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_AGENTS_BALANCES, server, new object[] { walletId, TLConverter.PrepareGUIDArray(userId) }, BalanceLoadingCompleted);
        }

        private void BalanceLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                BLAgentBalance balance = CollectionUtils.GetFirstElement<BLAgentBalance>(eventArgs.Objects);
                bean.AvailableCashBalance = balance.Balance;
            }
            // Called whether or not the load succeeded, with the success flag, so the base class
            // always gets to finish its loading step.
            BalanceLoadingCompleted(eventArgs.IsLoaded);
        }

        private void ViewPaymentMeans(BLPlayerCashoutMean cashoutMean)
        {
            PaymentMeansRepository paymentMeansRepository = new PaymentMeansRepository(server);
            BLSessionData sessionData = GetSessionData(server);
            // Looks up the payment means type by the mean's payment system id in the session's
            // payment systems.
            BLBaseGUID paymentMeansTypeId = sessionData.PaymentSystems[cashoutMean.PaymentSystemId].PaymentMeansType;
            // The null-conditional operator yields a null request id when no cashout request
            // exists, as in a compulsory cashout.
            BLBaseGUID cashoutRequestId = cashoutRequest?.Guid;
            new OpenPaymentMeansActionLogic(paymentMeansRepository,
                paymentMeansTypeId, cashoutMean.Guid, true, server)
                    .CallForCashoutRequest(cashoutRequestId);
        }

        protected override void Cashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits)
        {
            // The rolled-back amount from the bean is tied to the current wallet before it is
            // sent.
            Money rolledBack = new Money(bean.RolledBack, walletId);
            var setCashoutsArgs = new BLSetCashoutRequestApproveForAgentArgs(bean.AdminComment, means, deposits, cashoutRequest, rolledBack, bean.CommentToUser);
	        SimplifiedServiceCall.AsyncCall(
		        MethodIdCM.SET_CASHOUT_REQUEST_APPROVE_FOR_AGENT,
		        server,
		        new object[] { setCashoutsArgs.CreateTransport() },
		        SavingDataCompleted
	        );
        }

        protected override void CompulsoryCashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits)
        {
            // Unlike Cashout, this needs no request: it uses the amount entered in the bean and
            // the agent's userId.
            var setCashoutsArgs = new BLSetAgentCompulsoryCashoutArgs(bean.CashoutAmount, bean.AdminComment, means, deposits, userId, bean.CommentToUser);
	        SimplifiedServiceCall.AsyncCall(
		        MethodIdCM.SET_AGENT_COMPULSORY_CASHOUT,
		        server,
		        new object[] { setCashoutsArgs.CreateTransport() },
		        SavingDataCompleted
	        );
        }
        #endregion
    }
}
