/*
 * Turns one agent-to-agent transfer from the transport layer into a read-only report row. The
 * constructor converts every transport field once against the server. The properties then return
 * the stored values, wrapping the initiator and the referred agent as explorer links.
 * BLTransfersToAgent derives from this class and reaches the referrer through the protected Agent
 * property.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
    [Serializable]
    [ClassVersion("1.5")]
    class BLTransfersToAgentForAgent : BLReportBase
    {
        DateTime date;

        /// <summary>
        /// InitiatorLogin returns null whenever this field is null.
        /// </summary>
        BLUser initiator = null;

        BLAgentInfo agent;

        BLAgentInfo refAgent;

        TypesSelector direction;

        Money amount;

        string comment = null;

        protected BLTransfersToAgentForAgent(TAgentToAgentTransfer obj, IServer server)
            : base(obj, server)
        {
            initiator = TLConverter.GetUser(obj.initiator, server);
            date = TLConverterBase.GetDateTime(obj.date);
            // Both agents are built with the BLAgentInfo constructor directly, unlike the
            // player-side row, which uses a TLConverter call.
            agent = new BLAgentInfo(obj.agent, server);
            refAgent = new BLAgentInfo(obj.refAgent, server);
            direction = TLConverter.GetTypesSelector("DYID_TRANSFER_DIRECTION_TYPES", server, obj.direction);
            amount = TLConverter.GetMoney(obj.amount, false);
            comment = obj.comment;
        }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date
        {
            get { return date; }
        }

        [CommonCategory]
        [DisplayText("Initiator")]
        [ShowLinkButton(false)]
        public UserExplorerLink InitiatorLogin
        {
            get
            {
                return initiator == null ? null : new UserExplorerLink(initiator, true);
            }
        }

        [CommonCategory]
        [DisplayText("Referred agent")]
        [ShowLinkButton(false)]
        public AgentExplorerLink RefAgentLogin
        {
            // A row built by the conversion constructor always has refAgent set, so this column
            // has no null case. A new link is made on every read.
            get { return new AgentExplorerLink(refAgent); }
        }

        [CommonCategory]
        [DisplayText("Referrer")]
        public string AgentLogin
        {
            // Plain login text; BLTransfersToAgent adds a link column for the same agent.
            get { return agent.Login; }
        }

        [CommonCategory]
        [DisplayText("Type")]
        public TypesSelector TransfersType
        {
            get { return direction; }
        }

        [CommonCategory]
        [DisplayText("Amount")]
        [EditMaskString(EditMaskKeys.Currency)]
        public Money Amount
        {
            get { return amount; }
        }

        [CommonCategory]
        [DisplayText("Comment")]
        public string Comment
        {
            get { return comment; }
        }

        /// <summary>
        /// Exposed to subclasses only; BLTransfersToAgent builds its referrer link from it.
        /// </summary>
        protected BLAgentInfo Agent
        {
            get { return agent; }
        }

        public override string GetCaption() { return "Transfers to Agents"; }

        /// <summary>
        /// The referred agent link is the default explorer column here.
        /// </summary>
        public override string DefaultExplorer => nameof(this.RefAgentLogin);

        public override string[] GetOrderProperties()
        {
            // BLTransfersToAgent overrides this order, putting AgentLoginLink in the agent's slot
            // and adding Network.
            return new string[] { nameof(InitiatorLogin), nameof(this.Date), nameof(this.AgentLogin), nameof(RefAgentLogin), nameof(this.TransfersType), nameof(this.Amount), nameof(this.Comment) };
        }

        /// <summary>
        /// Leaves every field at its default, so AgentLogin throws and InitiatorLogin returns null
        /// on an instance built this way.
        /// </summary>
        protected BLTransfersToAgentForAgent()
        {
        }

    }
}
