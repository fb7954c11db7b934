/*
 * Extends the agent-to-agent transfer row with a Face column, taken from the transferring agent's
 * network, and a link column for the referrer. The default explorer and the column order move onto
 * that link.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
    [ClassVersion("1.8")]
    class BLTransfersToAgent : BLTransfersToAgentForAgent
    {
        readonly string network;

        public BLTransfersToAgent(TAgentToAgentTransfer obj, IServer server) : base(obj, server)
        {
            // Reads obj.agent directly after the base constructor has run, so the transport must
            // carry a non-null agent.
            network = obj.agent.network;
        }

        [CommonCategory]
        [DisplayText("Referrer")]
        [ShowLinkButton(false)]
        public AgentExplorerLink AgentLoginLink
        {
            get
            {
                // A new link is built from the base class's Agent on every read.
                return new AgentExplorerLink(Agent);
            }
        }

        /// <summary>
        /// The Feature attribute ties this column to the FACES_ADMINS feature key.
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACES_ADMINS)]
        public string Network
        {
            get { return network; }
        }

        /// <summary>
        /// Replaces the base default, RefAgentLogin, with the referrer link.
        /// </summary>
        public override string DefaultExplorer => nameof(this.AgentLoginLink);

        public override string[] GetOrderProperties()
        {
            // Same order as the base row, but AgentLoginLink takes the place of AgentLogin and
            // Network is appended last.
            return new string[] { nameof(InitiatorLogin), nameof(this.Date), nameof(this.AgentLoginLink), nameof(RefAgentLogin), nameof(this.TransfersType), nameof(this.Amount), nameof(this.Comment), nameof(this.Network) };
        }

        protected BLTransfersToAgent()
        {
        }
    }
}
