/*
 * A report row for one agent referred by the explorer's agent, built from a TRevenueFromAgent
 * transport. The constructor converts the referred agent, the referring date and two money amounts
 * once. The login link and the full name are read through RefAgent on every access.
 * GetOrderProperties fixes the column order, and the display attributes give each column its
 * caption and category.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents
{
    /// <summary>
    /// One agent referred by the explorer's agent; its id is the referral's.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLAgentReferredAgent : BLReportBase
    {
        protected BLAgentReferredAgent(TRevenueFromAgent transport, IServer server) : base(transport, server)
        {
            // Wraps the transport's referred agent. Both derived columns below read from it.
            RefAgent = new BLAgentInfo(transport.referredAgent, server);
            // Converted to a nullable DateTime and shown in the general "G" date-time format.
            ReferringDate = TLConverterBase.GetDateTimeNullable(transport.referringDate);
            Revenue = TLConverter.GetMoney(transport.revenue);
            UnpaidReferredRevenue = TLConverter.GetMoney(transport.unpaidReferredRevenue);
        }

        protected BLAgentReferredAgent()
        {
        }

        public BLAgentInfo RefAgent { get; }

        [CommonCategory]
        [DisplayText("Referred agent")]
        [ShowLinkButton]
        public AgentExplorerLink ReferredAgentLogin => new AgentExplorerLink(RefAgent);

        [CommonCategory]
        [DisplayText("Full name")]
        public string FullName => RefAgent.FullName;

        [CommonCategory]
        [DisplayText("Referring date")]
        [DisplayFormatString("G")]
        public DateTime? ReferringDate { get; }

        [CommonCategory]
        [DisplayText("Revenue")]
        public Money Revenue { get; }

        [CommonCategory]
        [DisplayText("Unpaid revenue")]
        public Money UnpaidReferredRevenue { get; }

        public override string[] GetOrderProperties()
        {
            // The names come from nameof, so renaming a property keeps this column order in step.
            return new[] { nameof(ReferredAgentLogin), nameof(FullName), nameof(ReferringDate), nameof(Revenue), nameof(UnpaidReferredRevenue) };
        }
    }
}
