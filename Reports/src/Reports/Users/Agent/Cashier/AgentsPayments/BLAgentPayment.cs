/*
 * Represents one agent revenue payment row: the constructor converts a TAgentRevenuePayment into
 * dates, an agent info object, referral counts and money amounts, and read-only properties show
 * them as report columns. Through INewContextObject the row exposes the agent's GUID as ContextId,
 * and AgentLogin wraps the agent in an AgentExplorerLink for the link button. Some columns carry
 * Feature attributes tied to FeatureKeys. StartDate and ContextId have no display attributes and
 * are left out of the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    [ClassVersion("1.11")]
    class BLAgentPayment: BLReportBase, INewContextObject
    {
        private readonly DateTime date;
        private readonly DateTime? startDate;
        private readonly BLAgentInfo agent;
        private readonly long referredPlayers;
        private readonly long referredAgents;
        private readonly Money revenuePlayers;
        private readonly Money revenueAgents;
        private readonly Money totalRevenue;
        private readonly string network;
        private readonly string comment;
        private readonly Money revenueFromPlayersDeposits;

        protected BLAgentPayment(TAgentRevenuePayment obj, IServer server) : base(obj, server)
        {
            date = TLConverterBase.GetDateTime(obj.date);
            agent = TLConverter.GetAgentInfo(obj.agent, server);
            referredPlayers = obj.referredPlayers;
            referredAgents = obj.referredAgents;
            revenuePlayers = TLConverter.GetMoney(obj.revenueFromPlayers);
            revenueFromPlayersDeposits = TLConverter.GetMoney(obj.revenueFromPlayersDeposits);
            revenueAgents = TLConverter.GetMoney(obj.revenueFromAgents);
            totalRevenue = TLConverter.GetMoney(obj.totalRevenue);
            // obj.agent is dereferenced directly here, so a transport with a null agent throws
            // NullReferenceException at this line.
            network = obj.agent.network;
            startDate = TLConverterBase.GetDateTime(obj.startDate);
            comment = obj.comment;
        }

        protected BLAgentPayment()
        {
        }

        [CommonCategory]        
        [DisplayText("Agent")]
        [ShowLinkButton]
        public AgentExplorerLink AgentLogin => new AgentExplorerLink(agent);

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date => date;

        [CommonCategory]
        [DisplayText("Referred players")]
        public long ReferredPlayers => referredPlayers;

        [CommonCategory]
        [DisplayText("Referred agents")]
        public long ReferredAgents => referredAgents;

        [CommonCategory]
        [DisplayText("Revenue from players games")]
        public Money RevenuePlayers => revenuePlayers;

        [CommonCategory]
        [DisplayText("Revenue from players deposits")]
        [Feature(FeatureKeys.PPA_PROGRAM)]
        public Money RevenueFromPlayersDeposits => revenueFromPlayersDeposits;

        [CommonCategory]
        [DisplayText("Revenue from agents")]
        public Money RevenueAgents => revenueAgents;

        [CommonCategory]
        [DisplayText("Total revenue")]
        public Money TotalRevenue => totalRevenue;

        [CommonCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACES_ADMINS)]
        public string Network => network;

        [MemoString]
        [CommonCategory]
        [DisplayText("Comment")]
        public string Comment => comment;

        public DateTime? StartDate => startDate;

        /// <summary>
        /// ContextId is the agent's GUID, not an identifier of the payment itself.
        /// </summary>
        public BLGUID ContextId => agent.Guid;

        public override String GetCaption()
        {
            return "Agent Revenue Payments";
        }

        public override String[] GetOrderProperties()
        {
            // RevenueFromPlayersDeposits comes before RevenuePlayers here, unlike the field order,
            // and Network is last; StartDate and ContextId are not listed.
            return new[]
            {
                "AgentLogin", "Date", "ReferredPlayers", "ReferredAgents", "RevenueFromPlayersDeposits",
                "RevenuePlayers", "RevenueAgents", "TotalRevenue", "Comment", "Network"
            }; 
        }
    }
}
