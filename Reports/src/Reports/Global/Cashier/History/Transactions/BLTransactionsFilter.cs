/*
 * Holds the search criteria for the cashier transaction history report and turns them into the
 * TTransactionFilter sent to the server. Each criterion is a private field behind a property. The
 * property's attributes give its display text and edit mask, and the field's DictionarySelector
 * names the dictionary a list is filled from. GetTransport reads the fields and converts each one
 * through TLConverter, then hands the result to the base InitFilter. GetOrderProperties ties the
 * display order to the property names by string.
 */
#region Using directives
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions
{
    /// <summary>
    /// Filter for the cashier transaction history report; fields are serialized, so renaming or
    /// retyping one affects saved filter state.
    /// </summary>
    [Serializable]
    [PagingAttribute]
    [ClassVersion("1.17")]
    internal class BLTransactionsFilter : BLRepPeriodWithTimeFilter
    {
        #region Properties

        /// <summary>
        /// The four list selectors and currency each name their dictionary with the second argument
        /// set to true, and GetTransport sends each one through PrepareGUIDArray.
        /// </summary>
        [DictionarySelector("SYNTH_TRANSACTION_USER_TYPE", true)]
        private ListSelector userType;

        [DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
        private ListSelector systemsSelector;

        [DictionarySelector("DYID_TRANSACTION_STATUSES", true)]
        private ListSelector statusesSelector;

        [DictionarySelector("DYID_TRANSACTION_OPERATIONS", true)]
        private ListSelector operationType;

        /// <summary>
        /// The setters store the masks and IDs exactly as given, with no checks; they are converted
        /// only later, by TLConverter.PrepareString in GetTransport.
        /// </summary>
        private string initiatorMask;
        private string userLoginMask;
        private string externalId;
        private string paymentMeansNumber;
        /// <summary>
        /// The field name differs from its property, Network, and from the transport field it
        /// fills, faces, through PrepareNetworkNamesArray.
        /// </summary>
        private FaceFilter networkNames;

        /// <summary>
        /// Excluded from serialization, so a restored filter always comes back without an internal
        /// ID even if one was entered.
        /// </summary>
        [NonSerialized]
        private string internalId;

        /// <summary>
        /// Nullable so that no value means the short ID is not filtered on.
        /// </summary>
        private int? shortId;

        [DictionarySelector("DYID_CURRENCY", true)]
        private ListSelector currency;

        [FilterCategory]
        [DisplayText("Statuses")]
        public ListSelector StatusesSelector
        {
            get { return statusesSelector; }
            set { statusesSelector = value; }
        }

        /// <summary>
        /// The initiator description covers four initiator types: Admin, Player, Agent and
        /// Affiliate.
        /// </summary>
        [DescriptionText("Transaction initiator login mask")]
        [FilterCategory]
        [DisplayText("Initiator login mask")]
        [EditMaskString(EditMaskKeys.AlphaNumeric)]
        [InitiatorDescriptionText(new[] {InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.Affiliate})]
        public string InitiatorMask
        {
            get { return initiatorMask; }
            set { initiatorMask = value; }
        }

        /// <summary>
        /// FeatureOperator.AND joins the AGENTS and AFFILIATE keys, so this property is tied to
        /// both features together, not to either one.
        /// </summary>
        [FilterCategory]
        [DisplayText("User type")]
        [Feature(FeatureOperator.AND, new[] {FeatureKeys.AGENTS, FeatureKeys.AFFILIATE})]
        public ListSelector UserType
        {
            get { return userType; }
            set { userType = value; }
        }

        [FilterCategory]
        [DisplayText("Payment systems")]
        public ListSelector SystemsSelector
        {
            get { return systemsSelector; }
            set { systemsSelector = value; }
        }

        [DescriptionText("Operation type")]
        [FilterCategory]
        [DisplayText("Operation")]
        public ListSelector OperationType
        {
            get { return operationType; }
            set { operationType = value; }
        }

        [FilterCategory]
        [DisplayText("User")]
        [EditMaskString(EditMaskKeys.AlphaNumeric)]
        public string UserLoginMask
        {
            get { return userLoginMask; }
            set { userLoginMask = value; }
        }

        [FilterCategory]
        [DisplayText("External ID")]
        [EditMaskString(EditMaskKeys.ExternalId)]
        public string ExternalId
        {
            get { return externalId; }
            set { externalId = value; }
        }

        /// <summary>
        /// The permission text is about how a payment means number is shown; the value typed here
        /// still goes to the server unchanged through PrepareString.
        /// </summary>
        [FilterCategory]
        [DisplayText("Payment means number")]
        [EditMaskString(EditMaskKeys.ExternalId)]
        [AdminPermission("Show whole payment means number (instead of 4 last symbols)")]
        public string PaymentMeansNumber
        {
            get { return paymentMeansNumber; }
            set { paymentMeansNumber = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Network
        {
            get { return networkNames; }
            set { networkNames = value; }
        }

        /// <summary>
        /// Unlike the other criteria, this one depends on the SHORT_ID feature key and has its own
        /// ShortID edit mask.
        /// </summary>
        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.ShortID)]
        public int? ShortId
        {
            // GetTransport copies this value straight to the transport without TLConverter, so
            // null is sent as null.
            get { return shortId; }
            set { shortId = value; }
        }

        [FilterCategory]
        [DisplayText("Internal ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string InternalId
        {
            // The text must fit the GUID edit mask, because GetTransport parses it with
            // TLConverter.PrepareGuid, not PrepareString.
            get { return internalId; }
            set { internalId = value; }
        }

        [FilterCategory]
        [DisplayText("Currency")]
        public ListSelector Currency
        {
            get { return currency; }
            set { currency = value; }
        }

        /// <summary>
        /// These auto-properties have no initializer here, yet GetTransport reads States from both,
        /// so both must be assigned before GetTransport runs.
        /// </summary>
        [FilterCategory]
        [DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

        [FilterCategory]
        [DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGame { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// The parameterless and server constructors are protected; the serialization constructor
        /// restores the serialized fields through the base.
        /// </summary>
        protected BLTransactionsFilter()
        {
        }

        /// <summary>
        /// The server given here becomes the base Server, which GetTransport passes to
        /// PlayerAttributesFilterConverter.
        /// </summary>
        protected BLTransactionsFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Only serialized fields come back through this path; internalId is NonSerialized and
        /// stays null after it.
        /// </summary>
        protected BLTransactionsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the transport filter sent to the server; every selector and mask goes through
        /// TLConverter rather than being passed raw.
        /// </summary>
        public override object GetTransport()
        {
            // Each selector or mask maps to one transport field, and the player attributes and
            // favorite game states go to a single converter call that fills playerAttributes.
            TTransactionFilter tFilter = new TTransactionFilter
            {
                status = TLConverter.PrepareGUIDArray(statusesSelector),
                paymentSystemType = TLConverter.PrepareGUIDArray(systemsSelector),
                operationType = TLConverter.PrepareGUIDArray(operationType),
                initiatorLogin = TLConverter.PrepareString(initiatorMask),
                userLogin = TLConverter.PrepareString(userLoginMask),
                userType = TLConverter.PrepareGUIDArray(userType),
                externalId = TLConverter.PrepareString(externalId),
                paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber),
                faces = TLConverter.PrepareNetworkNamesArray(networkNames),
                internalId = TLConverter.PrepareGuid(internalId),
                shortId = shortId,
                currency = TLConverter.PrepareGUIDArray(currency),
                playerAttributes = new PlayerAttributesFilterConverter(Server).ConvertToTransport(PlayerAttributes.States,
                    FavoriteGame.States)
            };
            // Called after the object initializer so that base-class settings are applied on top
            // of the fields set above.
            InitFilter(tFilter);
            // The return type is object, so callers must cast it back to TTransactionFilter.
            return tFilter;
        }

        /// <summary>
        /// Display order of filter fields; each entry must match a property name exactly, and a
        /// property left out of this list is not placed by it.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            // "ReportPeriodWithTime" is not declared in this class; each of the other fourteen
            // entries names a property of this class, so renaming a property means updating its
            // string here too.
            return new[]
            {
                "ReportPeriodWithTime",
                "Currency",
                "UserType",
                "UserLoginMask",
                "ShortId",
                "SystemsSelector",
                "PaymentMeansNumber",
                "StatusesSelector",
                "PlayerAttributes",
                "FavoriteGame",
                "OperationType",
                "InternalId",
                "ExternalId",
                "InitiatorMask",
                "Network"
            };
        }

        #endregion
    }
}
