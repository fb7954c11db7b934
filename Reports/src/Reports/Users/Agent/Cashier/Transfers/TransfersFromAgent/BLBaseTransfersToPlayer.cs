/*
 * Turns an agent-to-player transfer record from the transport layer into a read-only report row.
 * The abstract base converts every transport field once in its constructor and stores the results,
 * and its properties expose them as captioned columns. The derived player-side class adds an agent
 * link column and its own caption, default explorer and column order. Subclasses reach the
 * converted player and agent only through the protected Player and Agent properties.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersFromAgent
{
    abstract class BLBaseTransfersToPlayer : BLReportBase
    {
        DateTime date;

        BLPlayer player;

        TypesSelector direction;

        Money amount;

        BLAgentInfo agent;

        string comment = null;

        protected readonly BLUser initiator;

        protected BLBaseTransfersToPlayer(TAgentToPlayerTransfer obj, IServer server)
            : base(obj, server)
        {
            // All conversion happens here, against the given server, and the getters below only
            // return what was stored.
            initiator = TLConverter.GetUser(obj.initiator, server);
            date = TLConverterBase.GetDateTime(obj.date);
            player = TLConverter.GetPlayer(obj.player, server);
            // The direction is resolved into a TypesSelector against this dictionary key, the same
            // key BLTransfersToAgentFilter uses for its type choices.
            direction = TLConverter.GetTypesSelector("DYID_TRANSFER_DIRECTION_TYPES", server, obj.direction);
            amount = TLConverter.GetMoney(obj.amount, false);
            agent = TLConverter.GetAgentInfo(obj.agent, server);
            comment = obj.comment;
        }

        [CommonCategory]
        [DisplayText("Agent")]
        public string AgentLogin
        {
            // There is no null check, so this column needs the converted agent to be non-null.
            get { return agent.Login; }
        }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date
        {
            get { return date; }
        }

        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerLogin
        {
            get { return player.IdentifyName; }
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
        [DisplayText("Initiator")]
        [ShowLinkButton]
        public AgentExplorerLink InitiatorLogin
        {
            get
            {
                // Returns null when the transfer has no initiator. Otherwise the link is built
                // from the transfer's agent, with the initiator's Name as its text.
                return initiator == null ? null : new AgentExplorerLink(agent, initiator.Name);
            }
        }

        [MemoString]
        [CommonCategory]
        [DisplayText("Comment")]
        public string Comment
        {
            get { return comment; }
        }

        [CommonCategory]
        [DisplayText("Transfer ID")]
        public string TransferId
        {
            // The shown ID is not a separate transport field: it is this row's Guid shortened by
            // BLHelper.GuidToShortString.
            get { return BLHelper.GuidToShortString(this.Guid); }
        }

        /// <summary>
        /// Together with Agent, this lets subclasses build columns from the converted objects
        /// without reaching the private fields.
        /// </summary>
        protected BLPlayer Player
        {
            get { return player; }
        }

        protected BLAgentInfo Agent
        {
            get { return agent; }
        }

        /// <summary>
        /// Leaves every field at its default, so any getter that dereferences agent or player
        /// throws on an instance built this way.
        /// </summary>
        protected BLBaseTransfersToPlayer()
        {
        }

        public override string GetCaption() { return "Transfers to Players"; }
    }

    /// <summary>
    /// Player-side view of the same transfer: the agent column becomes a link and the caption names
    /// the transfer from the agent's side.
    /// </summary>
    [ClassVersion("1.6")]
    class BLTransfersToPlayerForPlayer : BLBaseTransfersToPlayer
    {
        protected BLTransfersToPlayerForPlayer(TAgentToPlayerTransfer obj, IServer server)
            : base(obj, server)
        {
        }

        [ShowLinkButton]
        [CommonCategory]
        [DisplayText("Agent")]
        public AgentExplorerLink AgentLoginLink
        {
            get
            {
                // A new link is built from the protected Agent on every read.
                return new AgentExplorerLink(Agent);
            }
        }

        public override string GetCaption()
        {
            return "Transfer from Agent";
        }

        /// <summary>
        /// Names the plain-text AgentLogin column from the base, not AgentLoginLink.
        /// </summary>
        public override string DefaultExplorer => nameof(this.AgentLogin);

        public override string[] GetOrderProperties()
        {
            // Sets the column order, with AgentLoginLink in the agent's slot and AgentLogin not
            // listed.
            return new string[] { nameof(InitiatorLogin), nameof(this.TransferId), nameof(this.Date), nameof(this.PlayerLogin), nameof(this.AgentLoginLink), nameof(this.TransfersType), nameof(this.Amount), nameof(this.Comment) };
        }

        protected BLTransfersToPlayerForPlayer()
        {
        }
    }
}
