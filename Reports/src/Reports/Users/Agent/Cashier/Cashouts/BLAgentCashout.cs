/*
 * Wraps an agent cashout request from the server so it can be shown as a report row. The transport
 * constructor passes the shared cashout fields to the base class and keeps the agent info and the
 * black-list flag here. The display properties read those two values, and GetOrderProperties sets
 * the column order, mixing properties from this class with ones from the base. ContextId points
 * the row at the agent rather than at the cashout itself.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    [ClassVersion("1.6")]
    internal class BLAgentCashout : BLAbstractCashoutRequest
    {
        private readonly BLAgentInfo agent;
        private readonly bool blackList;

        protected BLAgentCashout()
        {
        }

        protected BLAgentCashout(TAgentCashoutRequest transport, IServer server)
            : base(transport, server)
        {
            // The transport's agent is converted with the same server as the rest of the row, so
            // AgentLogin and ContextId read from that converted object.
            this.agent = new BLAgentInfo(transport.agent, server);
            this.blackList = transport.blackList;
        }

        #region CommonInfo

        [CommonCategory]
        [DisplayText("Agent")]
        public string AgentLogin
        {
            get
            {
                return this.agent.Login;
            }
        }

        [CommonCategory]
        [DisplayText("Cashout ID")]
        public string CashoutID
        {
            get
            {
                // The ID column shows the short string form of the base Guid, not the full value.
                return this.Guid.ToShortString();
            }
        }

        #region UserInfo

        [CommonCategory]
        [DisplayText("Black list")]
        public bool BlackList
        {
            get
            {
                return this.blackList;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// The context is the agent's Guid, not the cashout's, so anything keyed on ContextId for
        /// this row refers to the agent.
        /// </summary>
        public override BLGUID ContextId
        {
            get
            {
                return this.agent.Guid;
            }
        }

        public BLAgentInfo Agent
        {
            get
            {
                return this.agent;
            }
        }

        #region InheritedMembers

        public override string GetCaption()
        {
            return "Cashouts";
        }

        /// <summary>
        /// Entries are property names given as strings. If a property is renamed, its entry here
        /// must be renamed too. The list includes base-class properties such as Amount and Status
        /// next to AgentLogin, CashoutID and BlackList.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "AgentLogin",
                "DateCashout",
                "Amount",
                "Status",
                "PendingAmount",
                "PaidAmount",
                "CanceledAmount",
                "CashoutID",
                "Initiator",
                "PlayerRegDate",
                "BlackList",
                "CashoutDetails",
                "PreferredPM",
                "UserComment",
                "AdminComment"
            };
        }

        #endregion
    }
}
