/*
 * Saves an agent revenue adjustment: the base class receives the agent's login, GUID and net
 * revenue, and this subclass supplies only the save step, which sends the amount and comment to
 * AgentCashierRepository.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RevenueAjustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    class AgentRevenueAdjustmentService : BaseRevenueAdjustmentService
    {
        private readonly AgentCashierRepository agentCashierRepository;

        public AgentRevenueAdjustmentService(BLAgentInfo agent, Money netRevenue, IServer server) : base(agent.Login, agent.Guid, netRevenue, server)
        {
            agentCashierRepository = new AgentCashierRepository(server);
        }

        protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
        {
            // userId is a base-class member; the task is returned without being awaited, so
            // waiting and error handling fall to the caller.
            return agentCashierRepository.SetAgentRevenueAdjustment(userId, amount, comment);
        }
    }
}
