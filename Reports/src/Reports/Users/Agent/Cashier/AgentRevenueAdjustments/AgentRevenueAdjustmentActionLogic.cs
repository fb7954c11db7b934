/*
 * Carries an agent's info and net revenue into the shared adjustment flow: the base class receives
 * the server, and when it asks CreateViewModel for a view model, this class builds a
 * RevenueAdjustmentViewModel over an AgentRevenueAdjustmentService made from the stored values.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RevenueAjustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    class AgentRevenueAdjustmentActionLogic : BaseAdjustmentActionLogic
    {
        private readonly BLAgentInfo agentInfo;
        private readonly Money netRevenue;

        public AgentRevenueAdjustmentActionLogic(BLAgentInfo agentInfo, Money netRevenue, IServer server) : base(server)
        {
            this.agentInfo = agentInfo;
            this.netRevenue = netRevenue;
        }

        protected override BaseAdjustmentViewModel CreateViewModel()
        {
            // server comes from the base class; a new service is built on each call.
            return new RevenueAdjustmentViewModel(new AgentRevenueAdjustmentService(agentInfo, netRevenue, server));
        }
    }
}
