/*
 * Defines the filter for the deposit history report. Each filter setting is held in a private
 * field behind a property that the report UI edits. GetTransport turns those fields into a
 * TDepositFilter for the server. Strings, GUID selections and face names pass through TLConverter
 * helpers, and player attribute and favorite game choices are merged by
 * PlayerAttributesFilterConverter. The base InitFilter then runs on the same object.
 * GetOrderProperties fixes the order in which the properties are shown, mixing names declared here
 * with names inherited from the wallet period filter.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits
{
    [Serializable]
    [Paging]
    [ClassVersion("1.15")]
    class BLDepositFilter : BLWalletsRepPeriodFilter
    {
        protected BLDepositFilter()
        { }

        protected BLDepositFilter(IServer server)
            : base(server)
        { }

        /// <summary>
        /// Deserialization constructor of the standard serialization pattern for this
        /// [Serializable] class; all restoring is left to the base filter.
        /// </summary>
        protected BLDepositFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }

        string externalId;
        [FilterCategory]
        [DisplayText("External ID")]
        [EditMaskString(EditMaskKeys.XDigits)]
        public string ExternalId
        {
            get { return externalId; }
            set { externalId = value; }
        }

        FaceFilter networkNames;
        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Network
        {
            get { return networkNames; }
            set { networkNames = value; }
        }

        /// <summary>
        /// The selector attribute sits on the backing field, not the property, and names the
        /// dictionary the selector is filled from; user types and statuses follow the same pattern.
        /// </summary>
        [DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
        ListSelector paymentSystemTypes;
        [FilterCategory]
        [DisplayText("Payment systems")]
        public ListSelector PaymentSystemTypes
        {
            get { return paymentSystemTypes; }
            set { paymentSystemTypes = value; }
        }

        /// <summary>
        /// Nullable, so an empty editor leaves it null. Unlike the string filters, it is copied to
        /// the transport object unchanged, without a TLConverter step.
        /// </summary>
        int? shortId;
        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.SmartDigits)]
        public int? ShortId
        {
            get { return shortId; }
            set { shortId = value; }
        }

        string userLogin;
        [FilterCategory]
        [DisplayText("User")]
        [EditMaskString(EditMaskKeys.Smart)]
        public string UserLogin
        {
            get { return userLogin; }
            set { userLogin = value; }
        }

        [DictionarySelector("SYNTH_PLAYER_AND_AGENT_USER_TYPE", true)]
        ListSelector userTypes;
        [FilterCategory]
        [DisplayText("User type")]
        [Feature(FeatureKeys.AGENTS)]
        public ListSelector UserTypes
        {
            get { return userTypes; }
            set { userTypes = value; }
        }

        string paymentMeansNumber;
        [FilterCategory]
        [DisplayText("Payment means number")]
        [EditMaskString(EditMaskKeys.XDigits)]
        [AdminPermission("Show whole payment means number (instead of 4 last symbols)")]
        public string PaymentMeansNumber
        {
            get { return paymentMeansNumber; }
            set { paymentMeansNumber = value; }
        }

        /// <summary>
        /// Kept as text while editing and turned into a GUID only in GetTransport, through
        /// PrepareGuid.
        /// </summary>
        string internalId;
        [FilterCategory]
        [DisplayText("Internal ID")]
        [EditMaskString(EditMaskKeys.CasinoTransactionId)]
        public string InternalId
        {
            get { return internalId; }
            set { internalId = value; }
        }

        string initiatorLogin;
        [FilterCategory]
        [DisplayText("Initiator login")]
        [EditMaskString(EditMaskKeys.Smart)]
        public string InitiatorLogin
        {
            get { return initiatorLogin; }
            set { initiatorLogin = value; }
        }

        [DictionarySelector("DYID_TRANSACTION_STATUSES", true)]
        ListSelector statuses;
        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get { return statuses; }
            set { statuses = value; }
        }

        [FilterCategory]
        [DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

        [FilterCategory]
        [DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGame { get; set; }

        public override object GetTransport()
        {
            // Every deposit-specific field is converted here. The player attributes converter
            // needs Server and takes the states of both multi-selectors, so player attributes and
            // favorite game end up in one playerAttributes value.
            TDepositFilter tObject = new TDepositFilter
            {
                faces = TLConverter.PrepareNetworkNamesArray(networkNames),
                paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes),
                shortId = shortId,
                userLogin = TLConverter.PrepareString(userLogin),
                externalId = TLConverter.PrepareString(externalId),
                userTypes = TLConverter.PrepareGUIDArray(userTypes),
                paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber),
                internalId = TLConverter.PrepareGuid(internalId),
                initiatorLogin = TLConverter.PrepareString(initiatorLogin),
                statuses = TLConverter.PrepareGUIDArray(statuses),

                playerAttributes = new PlayerAttributesFilterConverter(Server)
                    .ConvertToTransport(PlayerAttributes.States, FavoriteGame.States)
            };

            // Runs after the object initializer so the base filter works on an object whose
            // deposit fields are already set; its return value is ignored and tObject itself is
            // returned.
            InitFilter(tObject);

            return tObject;
        }

        /// <summary>
        /// The strings must match property names exactly. ReportPeriodWithTime and Wallets are not
        /// declared in this class and resolve on BLWalletsRepPeriodFilter, so renaming any of these
        /// properties means editing this list.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]{"ReportPeriodWithTime", "Wallets", "UserTypes", "UserLogin", "ShortId", 
                                "PaymentSystemTypes", "PaymentMeansNumber", "Statuses", "PlayerAttributes", "FavoriteGame",
                                "InternalId", "ExternalId", "InitiatorLogin", "Network"};
        }
    }
}
