/*
 * Payment logic for agents. Both constructors end in the base payment logic, passing the Agent
 * user type from the session cache for the server. Save builds a BLAgentPaymentRequest from the
 * chosen agent ids and the bean's comment, template and sub-agent flag. It then sends the request
 * asynchronously, with PaymentCompleted as the callback.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring.Payment;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
	class MakeAgentPaymentActionLogic : BaseMakePaymentActionLogic
	{
		public MakeAgentPaymentActionLogic(IDictionary<BLBaseGUID, string> agents, IServer server)
			: base(agents, SessionDataCache.Instance[server].Constants.UserTypes.Agent, server)
		{
		}

		/// <summary>
		/// Wraps a single agent into a one-entry dictionary so that single-row actions reuse the
		/// multi-agent constructor.
		/// </summary>
		public MakeAgentPaymentActionLogic(BLBaseGUID agentId, string agentLogin, IServer server)
			: this(new Dictionary<BLBaseGUID, string> { { agentId, agentLogin } }, server)
		{
		}

		protected override void Save()
		{
			BLAgentPaymentRequest request = new BLAgentPaymentRequest(users.Keys, bean.Comment, bean.TemplateId, bean.IncludeAllSubAgents);
			// Only the agent ids (users.Keys) go to the server; the logins in the dictionary are
			// not part of the request.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.MAKE_PAYMENT_FOR_AGENTS, server, new object[] { request.CreateTransport() },
											new[] { typeof(BLAgentPayment), typeof(BLAgentPaymentForAgent) }, PaymentCompleted);
		}
	}
}
