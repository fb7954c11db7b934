/*
 * Adjustment action logic for a single agent. It keeps the agent passed in. When the base logic
 * asks for a view model, it builds an AgentCashAdjustmentService for that agent and server and
 * wraps it in an AgentCashAdjustmentViewModel.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
	class AgentBalanceAdjustmentActionLogic : BaseAdjustmentActionLogic
	{
		private readonly BLAgentInfo agent;

		public AgentBalanceAdjustmentActionLogic(BLAgentInfo agent, IServer server)
			: base(server)
		{
			this.agent = agent;
		}

		protected override BaseAdjustmentViewModel CreateViewModel()
		{
			AgentCashAdjustmentService userAdjustmentService = new AgentCashAdjustmentService(agent, server);
			return new AgentCashAdjustmentViewModel(userAdjustmentService);
		}
	}
}
