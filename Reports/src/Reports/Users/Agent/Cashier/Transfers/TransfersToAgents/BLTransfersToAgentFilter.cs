/*
 * Holds the criteria for the agent-to-agent transfer report and turns them into a
 * TAgentToAgentTransferFilter. Each criterion is a plain field behind a categorised property.
 * GetTransport prepares each one through a TLConverter helper, copies it into a new transport
 * object, and hands that object to the inherited InitFilter before returning it. The ForAgent
 * subclass reuses these properties but builds its own transport.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
    [Serializable]
    [Paging]
    [ClassVersion("1.8")]
    class BLTransfersToAgentFilter : BLMultiCashWalletFilter
    {
        BLDateTimeRange datePeriod;

        string initiatorLogin;

        string agentLogin;

        string refAgentLogin;

        /// <summary>
        /// The type choices come from the same dictionary key that the report rows use to resolve
        /// each transfer's direction.
        /// </summary>
        [DictionarySelector("DYID_TRANSFER_DIRECTION_TYPES", true)]
        ListSelector transfersType;

        BLDecimalRange amount;

        /// <summary>
        /// Converted into an array of network names for the faces field of the transport.
        /// </summary>
        FaceFilter networks;

        protected BLTransfersToAgentFilter(IServer server) : base(server) { }

        protected BLTransfersToAgentFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) { }

        protected BLTransfersToAgentFilter() { }

        /// <summary>
        /// Any criterion never set is still null and is passed to its converter as is.
        /// </summary>
        public override object GetTransport()
        {
            var filter = new TAgentToAgentTransferFilter();

            // Each login criterion is sent as a mask, after first being passed through
            // PrepareString.
            filter.agentLoginMask = TLConverter.PrepareString(agentLogin);
            filter.refAgentLoginMask = TLConverter.PrepareString(refAgentLogin);
            filter.initiatorLoginMask = TLConverter.PrepareString(initiatorLogin);
            filter.datePeriod = TLConverter.PrepareDateRange(datePeriod, false);
            // The selected type entries go out as a GUID array in transferDirection.
            filter.transferDirection = TLConverter.PrepareGUIDArray(transfersType);
            filter.amountRange = TLConverter.PrepareDecimalRange(amount);
            filter.faces = TLConverter.PrepareNetworkNamesArray(networks);

            // Called after this class's own fields are copied, so the inherited part is added to
            // the same object last.
            InitFilter(filter);

            return filter;
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get { return datePeriod; }
            set { datePeriod = value; }
        }

        /// <summary>
        /// The description attribute lists both admins and agents as possible initiators.
        /// </summary>
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.PlayerLogin)]
        [InitiatorDescriptionText(InitiatorType.Admin, InitiatorType.Agent)]
        public string InitiatorLogin
        {
            get { return initiatorLogin; }
            set { initiatorLogin = value; }
        }

        /// <summary>
        /// The "Referrer" label maps to agentLoginMask; "Referred agent" below maps to
        /// refAgentLoginMask.
        /// </summary>
        [FilterCategory]
        [DisplayText("Referrer")]
        [EditMaskString(EditMaskKeys.PlayerLogin)]
        public string AgentLogin
        {
            get { return agentLogin; }
            set { agentLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Referred agent")]
        [EditMaskString(EditMaskKeys.PlayerLogin)]
        public string RefAgentLogin
        {
            get { return refAgentLogin; }
            set { refAgentLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Type")]
        public ListSelector TransfersType
        {
            get { return transfersType; }
            set { transfersType = value; }
        }

        [FilterCategory]
        [DisplayText("Amount")]
        [EditMaskString(EditMaskKeys.Currency)]
        public BLDecimalRange Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Networks
        {
            get { return networks; }
            set { networks = value; }
        }

        public override string[] GetOrderProperties()
        {
            // Display order of the criteria. Wallets comes from BLMultiCashWalletFilter.
            return new string[] { nameof(this.DatePeriod), nameof(this.Wallets), nameof(this.InitiatorLogin), nameof(this.AgentLogin),nameof(this.RefAgentLogin), nameof(this.TransfersType), nameof(this.Amount), nameof(this.Networks) };
        }
    }
}
