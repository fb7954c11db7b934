/*
 * Holds the search criteria for the withdrawal history report and turns them into a transport
 * withdrawal filter. GetTransport creates an empty TWithdrawalFilter and passes it to InitFilter.
 * InitFilter copies each criterion through the converter's Prepare helpers and then lets the base
 * cash operation filter fill the shared fields. The class is serializable, but the cashout ID is
 * marked non-serialized. The cashout ID can be set as text through CashoutID or as a GUID through
 * SetCashoutId.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks
{
    /// <summary>
    /// Withdrawal business logic filter.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.10")]
    class BLCreditBackFilter : BLCashOperationListFilter
    {
        /// <summary>
        /// Not kept when the filter is serialized, so a deserialized filter has no cashout ID until
        /// one is set again. The internal ID, by contrast, is serialized.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID cashoutId;

        /// <summary>
        /// Status choices come from the "DYID_TRANSACTION_STATUSES" dictionary.
        /// </summary>
        [DictionarySelector("DYID_TRANSACTION_STATUSES", true)]
        private ListSelector statuses;
        private string externalId;
        private string initiatorLogin;
        private BLBaseGUID internalId;
        private FaceFilter networkNames;
        private string paymentMeansNumber;
        [DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
        private ListSelector paymentSystemTypes;
        private int? shortId;
        private string userLogin;

        [DictionarySelector("SYNTH_PLAYER_AND_AGENT_USER_TYPE", true)]
        private ListSelector userTypes;

        protected BLCreditBackFilter(IServer server) : base(server)
        {

        }

        protected BLCreditBackFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {

        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get { return statuses; }

            set { statuses = value; }
        }

        [FilterCategory]
        [DisplayText("Cashout ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string CashoutID
        {
            // Shows the stored GUID in short string form, which can differ from the text that was
            // typed in.
            get { return BLHelper.GuidToShortString(cashoutId); }

            // Null clears the criterion. Any other text is parsed by the BLBaseGUID constructor.
            set { cashoutId = value != null ? new BLBaseGUID(value) : null; }
        }

        [FilterCategory]
        [DisplayText("Payment means number")]
        [EditMaskString(EditMaskKeys.String)]
        [AdminPermission("Show whole payment means number (instead of 4 last symbols)")]
        public string PaymentMeansNumber
        {
            get { return paymentMeansNumber; }

            set { paymentMeansNumber = value; }
        }

        [FilterCategory]
        [DisplayText("Payment system")]
        public ListSelector PaymentSystemTypes
        {
            get { return paymentSystemTypes; }

            set { paymentSystemTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter NetworkNames
        {
            get { return networkNames; }

            set { networkNames = value; }
        }

        [FilterCategory]
        [DisplayText("Internal ID")]
        [EditMaskString(EditMaskKeys.String)]
        public string InternalId
        {
            get { return BLHelper.GuidToShortString(internalId); }

            // Parsed like the cashout ID, but the edit mask here is plain string, not GUID.
            set { internalId = value != null ? new BLBaseGUID(value) : null; }
        }

        [FilterCategory]
        [DisplayText("External ID")]
        [EditMaskString(EditMaskKeys.String)]
        public string ExternalId
        {
            get { return externalId; }

            set { externalId = value; }
        }

        [FilterCategory]
        [DisplayText("Initiator login")]
        [EditMaskString(EditMaskKeys.EntryLogin)]
        public string InitiatorLogin
        {
            get { return initiatorLogin; }

            set { initiatorLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.Integer)]
        public int? ShortId
        {
            get { return shortId; }

            set { shortId = value; }
        }

        [FilterCategory]
        [DisplayText("User")]
        [EditMaskString(EditMaskKeys.EntryLogin)]
        public string UserLogin
        {
            get { return userLogin; }

            set { userLogin = value; }
        }

        [FilterCategory]
        [DisplayText("User type")]
        [Feature(FeatureKeys.AGENTS)]
        public ListSelector UserTypes
        {
            get { return userTypes; }
            set { userTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

        [FilterCategory]
        [DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGame { get; set; }

        /// <summary>
        /// Sets the GUID directly and skips the text parsing done by the CashoutID setter.
        /// </summary>
        public void SetCashoutId(BLBaseGUID cashoutId)
        {
            this.cashoutId = cashoutId;
        }

        /// <inheritdoc/>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The caller must pass a TWithdrawalFilter. Any other filter type makes the cast throw
            // InvalidCastException.
            TWithdrawalFilter tWithdrawalFilter = (TWithdrawalFilter)baseFilter;
            tWithdrawalFilter.userLogin = TLConverter.PrepareString(userLogin);
            tWithdrawalFilter.initiatorLogin = TLConverter.PrepareString(initiatorLogin);
            tWithdrawalFilter.statuses = TLConverter.PrepareGUIDArray(statuses, false);
            tWithdrawalFilter.cashoutId = TLConverter.PrepareGuid(cashoutId);
            tWithdrawalFilter.faces = TLConverter.PrepareNetworkNamesArray(networkNames);
            tWithdrawalFilter.paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes);
            // Copied unchanged, so null leaves the short ID criterion unset.
            tWithdrawalFilter.shortId = shortId;
            tWithdrawalFilter.internalId = TLConverter.PrepareGuid(internalId);
            tWithdrawalFilter.userTypes = TLConverter.PrepareGUIDArray(userTypes);
            tWithdrawalFilter.paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber);
            tWithdrawalFilter.externalId = TLConverter.PrepareString(externalId);
            // Player attribute states and favorite game states are merged into a single transport
            // value by a converter bound to the current server.
            tWithdrawalFilter.playerAttributes = new PlayerAttributesFilterConverter(Server)
                .ConvertToTransport(PlayerAttributes.States, FavoriteGame.States);

            // The type-specific fields are filled first, then the base class adds the shared
            // criteria and its result is returned.
            return base.InitFilter(tWithdrawalFilter);
        }

        /// <inheritdoc/>
        public override object GetTransport()
        {
            TWithdrawalFilter tBLCreditBackFilter = new TWithdrawalFilter();
            // The return value is ignored, and the instance created above is returned after
            // InitFilter has filled it.
            InitFilter(tBLCreditBackFilter);
            return tBLCreditBackFilter;
        }

        /// <inheritdoc/>
        public override string[] GetOrderProperties()
        {
            // "ReportPeriodWithTime" and "Wallets" are not declared here, so they must match
            // inherited filter members.
            return new[]
            {
                "ReportPeriodWithTime", "Wallets",
                "UserTypes", "UserLogin", "ShortId", "PaymentSystemTypes", "PaymentMeansNumber", "Statuses", "PlayerAttributes", "FavoriteGame",
                "CashoutID", "InternalId", "ExternalId", "InitiatorLogin", "NetworkNames",
            };
        }
    }
}
