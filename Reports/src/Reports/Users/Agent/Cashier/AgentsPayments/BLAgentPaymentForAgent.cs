/*
 * Agent Explorer variant of the revenue payment row that adds a Revenue summary link column and
 * drops Network from the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    [ClassVersion("1.9")]
    class BLAgentPaymentForAgent: BLAgentPayment
    {
        protected BLAgentPaymentForAgent(TAgentRevenuePayment obj, IServer server) : base(obj, server)
        {
        }

        protected BLAgentPaymentForAgent()
        {
        }

        [CommonCategory]
        [DisplayText("Revenue summary")]
        [ShowLinkButton("REVENUE_SUMMARY_LINK")]
        public string RevenueSummary => "RevenueSummary";

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "AgentLogin", "Date", "ReferredPlayers", "ReferredAgents", "RevenueFromPlayersDeposits",
                "RevenuePlayers", "RevenueAgents", "TotalRevenue",  "Comment",  "RevenueSummary"
            };
        }
    }
}
