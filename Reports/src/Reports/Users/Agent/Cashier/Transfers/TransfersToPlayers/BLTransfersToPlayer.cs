/*
 * Declares the rows and filters of the agent-to-player transfers report.
 * BLTransfersToPlayerForAgent adds a player link to the inherited transfer row, and
 * BLTransfersToPlayer extends it with an agent link, face, initiator and short ID. The two filter
 * classes build a TAgentToPlayerTransferFilter: GetTransport creates it and sets the one list
 * field each class owns (faces or agentIds). InitFilter then copies the shared criteria and hands
 * the filter to the base class. The GetOrderProperties arrays refer to properties by name,
 * matching the names declared in these classes and their bases.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersFromAgent;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers
{
    [ClassVersion("1.12")]
    internal class BLTransfersToPlayer : BLTransfersToPlayerForAgent
	{
		protected BLTransfersToPlayer(TAgentToPlayerTransfer obj, IServer server) : base(obj, server)
		{
		    // Face and short ID are copied once at construction from the agent and player objects.
		    Network = Agent.Network;

            ShortId = Player.ShortId;

            // Agent initiators are shown through InitiatorLogin, all others as a UserExplorerLink
            // built from the initiator object.
            if (initiator.IsAgent)
            {
                Initiator = InitiatorLogin;
            }
            else
            {
                Initiator = new UserExplorerLink(initiator, false);
            }
		}

        protected BLTransfersToPlayer()
        {
        }

        [CommonCategory, DisplayText("Agent"), ShowLinkButton(false)]
        public AgentExplorerLink AgentLoginLink
        {
            get
            {
                // A new link object is created on every read.
                return new AgentExplorerLink(Agent);
            }
        }

        [CommonCategory, DisplayText("Face"), Feature(FeatureKeys.FACES_ADMINS)]
        public string Network { get; private set; }

        [CommonCategory, DisplayText("Initiator"), ShowLinkButton]
        public ExplorerLink Initiator { get; private set; }

        [CommonCategory, DisplayText("Short ID")]
        public int? ShortId { get; private set; }

        public override string GetCaption()
        {
            return "Transfers to Players";
        }

        public override string DefaultExplorer
        {
            get
            {
                return "AgentLogin";
            }
        }

        public override string[] GetOrderProperties()
		{
            // Display order for the columns of the wider view.
            return new[] { "Initiator", "TransferId", "Date", "AgentLoginLink", "ShortId", "PlayerLoginLink", "TransfersType", "Amount", "Comment", "Network" };
		}
	}

    [Serializable, Paging, ClassVersion("1.8")]
    internal class BLTransfersToPlayerFilter : BLMultiCashWalletFilter
	{
		private BLDateTimeRange datePeriod;
		private string inititatorLogin;
		private string agentLogin;
        private BLDecimalRange amount;
        private FaceFilter networks;
        /// <summary>
        /// Player logins come as upload filter data and are turned into a TPlayerLogin in
        /// InitFilter.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;
        [DictionarySelector("DYID_TRANSFER_DIRECTION_TYPES", true)]
        private ListSelector transfersType;
        /// <summary>
        /// Marked NonSerialized, so a deserialized filter has no transfer ID until the property is
        /// set again.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID transferId;

		protected BLTransfersToPlayerFilter(IServer server) : base(server)
		{
		}

		protected BLTransfersToPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		protected BLTransfersToPlayerFilter()
		{
		}

		/// <exception cref="InterruptLoadingException"></exception>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast throws InvalidCastException if GetTransport passes any other filter type.
			var filter = (TAgentToPlayerTransferFilter) baseFilter;
			filter.agentLoginMask = TLConverter.PrepareString(agentLogin);
			filter.initiatorLoginMask = TLConverter.PrepareString(inititatorLogin);
			filter.datePeriod = TLConverter.PrepareDateRange(datePeriod, false);
			filter.transferDirection = TLConverter.PrepareGUIDArray(transfersType);
			filter.amountRange = TLConverter.PrepareDecimalRange(amount);
            filter.transferId = TLConverter.PrepareGuid(transferId);
            // A fresh TPlayerLogin is created on each call and then filled from PlayerLogin.
            filter.playerLogin = new TPlayerLogin();
            SetUploadFilterData(PlayerLogin, filter.playerLogin);

			// The base class then applies its inherited criteria, such as wallets, to the same
			// filter.
			return base.InitFilter(filter);
		}

		public override object GetTransport()
		{
			var filter = new TAgentToPlayerTransferFilter();
            // Faces are set here, before the shared criteria, and only in this class's transport.
            filter.faces = TLConverter.PrepareNetworkNamesArray(networks);

            InitFilter(filter);

			return filter;
		}

		[FilterCategory, DisplayText("Date period")]
		public BLDateTimeRange DatePeriod
		{
			get { return datePeriod; }
			set { datePeriod = value; }
		}

		[FilterCategory, DisplayText("Agent"), EditMaskString(EditMaskKeys.LoginString)]
		public string AgentLogin
		{
			get { return agentLogin; }
			set { agentLogin = value; }
		}

		[FilterCategory, DisplayText("Player"), EditMaskString(EditMaskKeys.QueryMask), UploadFilterDataText("logins")]
		public UploadFilterData<string> PlayerLogin
		{
            get { return playerLogin; }
            set { playerLogin = value;  }
		}

		[FilterCategory, DisplayText("Type")]
		public ListSelector TransfersType
		{
			get { return transfersType; }
			set { transfersType = value; }
		}

		[FilterCategory, DisplayText("Amount"), EditMaskString(EditMaskKeys.MoneyMask)]
		public BLDecimalRange Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		[FilterCategory, DisplayText("Initiator login"), EditMaskString(EditMaskKeys.LoginString),
		 InitiatorDescriptionText(InitiatorType.Admin, InitiatorType.Agent)]
		public string InititatorLogin
		{
			get { return inititatorLogin; }
			set { inititatorLogin = value; }
		}

        [FilterCategory, DisplayText("Face")]
        public FaceFilter Networks
        {
            get { return networks; }
            set { networks = value;  }
        }

        [FilterCategory, DisplayText("Transfer ID"), EditMaskString(EditMaskKeys.BLBaseGUID)]
        public string TransferId
        {
            get { return BLHelper.GuidToShortString(transferId); }
            // A null string clears the ID; any other string is parsed by the BLBaseGUID string
            // constructor, and the getter shows it in short form.
            set { transferId = value != null ? new BLBaseGUID(value) : null; }
        }

		public override string[] GetOrderProperties()
		{
            // Order of the filter fields; the Wallets entry is a property inherited from the base
            // filter.
            return new[] { "DatePeriod", "TransferId", "Wallets", "InititatorLogin", "AgentLogin", "PlayerLogin", "Networks", "TransfersType", "Amount" };
		}
	}

	/// <summary>
	/// Row type for the agent-specific view, which opens the player explorer by default.
	/// </summary>
	[Serializable, ClassVersion("1.8")]
	internal class BLTransfersToPlayerForAgent : BLBaseTransfersToPlayer
	{
		protected BLTransfersToPlayerForAgent(TAgentToPlayerTransfer obj, IServer server) : base(obj, server)
		{
		}

		protected BLTransfersToPlayerForAgent()
		{
		}

        [ShowLinkButton(false), DisplayText("Player")]
        public PlayerExplorerLink PlayerLoginLink
        {
            get
            {
                return new PlayerExplorerLink(Player);
            }
        }

        public override string GetCaption()
        {
            return "Transfers to Players";
        }

        public override string DefaultExplorer
        {
            get
            {
                return "PlayerLogin";
            }
        }

        public override string[] GetOrderProperties()
		{
            return new[] { "InitiatorLogin", "TransferId", "Date", "AgentLogin", "PlayerLoginLink", "TransfersType", "Amount", "Comment" };
		}
	}

	/// <summary>
	/// Limits results to the agent Guids supplied through Ids, while the inherited criteria still
	/// go through InitFilter.
	/// </summary>
	[Serializable, Paging, ClassVersion("1.4")]
	internal class BLTransfersToPlayerForAgentFilter : BLTransfersToPlayerFilter, IGUIDListFilter
	{
		/// <summary>
		/// NonSerialized, so the agent list is not kept when the filter is serialized.
		/// </summary>
		[NonSerialized]
		private BLGUIDList agentIds;

		public BLTransfersToPlayerForAgentFilter(IServer server) : base(server)
		{
		}

		protected BLTransfersToPlayerForAgentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		protected BLTransfersToPlayerForAgentFilter()
		{
		}

		public override object GetTransport()
		{
            var filter = new TAgentToPlayerTransferFilter();
            // Agent IDs replace the faces list that the parent's GetTransport sets.
            filter.agentIds = TLConverter.PrepareGUIDArray(agentIds);

            InitFilter(filter);

            return filter;
		}

		public BLGUIDList Ids
		{
			get { return agentIds; }
			set { agentIds = value; }
		}

		public override string[] GetOrderProperties()
		{
            // Lists a subset of the inherited fields in this view's filter.
            return new[] { "Wallets", "TransferId", "InititatorLogin", "PlayerLogin", "TransfersType" };
		}
	}
}
