/*
 * Defines the filter of the players list report. Its fields back the properties shown in the
 * filter editor, and the attributes on each give its dictionary, edit mask and feature switch.
 * Values reach the server only through GetTransport, which creates a TPlayersListFilter and passes
 * it to InitFilter. InitFilter copies this class's values first and then lets the base add its
 * own. Because instances are serialized with saved filters, the field set and ClassVersion change
 * together, and GetOrderProperties decides where each property appears.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
    /// <summary>
    /// The ClassVersion string is stored with serialized filters; adding, removing or renaming
    /// fields changes the saved shape, so older saved filters may no longer load.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.49")]
    class BLPlayerFilter : BLPlayerFilterBase, IContextHelp
    {
        /// <summary>
        /// Fields are serialized by name through the SerializationInfo constructor, so renaming a
        /// field breaks filters that were saved earlier.
        /// </summary>
        [DictionarySelector("SYNTH_PLAYER_STATUS", true)]
        private ListSelector statusesSelector;

        /// <summary>
        /// Sent as aliasFilterValue. An unset alias sends null.
        /// </summary>
        private AliasSelector alias;
        private string affiliateLogin;
        private BLDateTimeRange regDate;
        private BLDecimalRange balanceAmount;
        private BLIntRangeFilter birthDayOfMonth;
        /// <summary>
        /// Months, sex and statuses are dictionary-backed lists and are all sent as guid arrays
        /// through PrepareGUIDArray.
        /// </summary>
        [DictionarySelector("DYID_MONTHS", false)]
        private ListSelector birthMonths;
        [GeneralCurrencySelector(true)]
        private WalletGroupedSingleSelector wallet;
        /// <summary>
        /// Sent as levelGuids through PrepareGUIDArray.
        /// </summary>
        private LevelsFilter playerLevel;
        private string phone;
        private string referredBy;
        private string ssn;
        [BooleanSelector("Allowed", "Denied")]
        private BooleanSelector receiveNews;
        [BooleanSelector("Yes", "No")]
        private BooleanSelector trusted;
        /// <summary>
        /// Country is one choice and is sent as a single guid taken from Selected.
        /// </summary>
        [DictionarySelector("SYNTH_COUNTRIES_WITH_ALL", true)]
        private TypesSelector country;
        [DictionarySelector("DYID_PLAYER_SEXTYPE", false)]
        private ListSelector sex;
        private BLDateTimeRange lastVisitDate;
        private string registrationPromoCode;
        private PlayerAttributesMultiSelector playerAttributes;
        private FavoriteGameMultiSelector favoriteGameAttributes;

        /// <summary>
        /// The parameterless and SerializationInfo constructors are kept for creation by the
        /// framework and for deserialization; removing them breaks loading.
        /// </summary>
        protected BLPlayerFilter()
        {
        }
        /// <summary>
        /// The server goes to the base. InitFilter later reads it back as Server to build the
        /// attribute converter.
        /// </summary>
        protected BLPlayerFilter(IServer server)
            : base(server)
        {
        }
        protected BLPlayerFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        /// <summary>
        /// InitFilter fills the transport from the properties of this filter, so a new filter
        /// property needs matching handling there, or it is never sent.
        /// </summary>
        public override Object GetTransport()
        {
            TPlayersListFilter transport = new TPlayersListFilter();
            this.InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// Fills the players list transport from this filter's fields and the player-identity
        /// fields of the base, then the paging of the report filter.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            TPlayersListFilter transport = (TPlayersListFilter)baseFilter;
            // Account mask, email and nickname each fill a pair of transport fields, a filter guid
            // and a text value. The fields are passed by ref because they are fields of the
            // transport itself.
            SetUploadFilterData(AccountMask, ref transport.playerLoginFilterGuid, ref transport.accountMask);
            SetUploadFilterData(Email, ref transport.emailFilterGuid, ref transport.email);
            SetUploadFilterData(NickName, ref transport.nicknameFilterGuid, ref transport.nickName);
            // Short ID works the same way inline. When ShortId has a filter guid, that guid is
            // sent and shortId is null; otherwise the typed value is sent with no guid. A null
            // ShortId sends null for both.
            transport.shortIdFilterGuid = ShortId?.FilterGuid?.CreateTransport();
            transport.shortId = ShortId?.FilterGuid == null ? ShortId?.Value : null;
            transport.firstName = TLConverter.PrepareString(FirstName);
            transport.lastName = TLConverter.PrepareString(LastName);
            transport.fullName = TLConverter.PrepareString(FullName);
            transport.ipAddress = TLConverter.PrepareString(IpAddress);
            transport.networkNames = TLConverter.PrepareNetworkNamesArray(NetworkNames);
            transport.playerGroupGuids = TLConverter.PrepareGUIDArray(PlayerGroups);
            // When no player groups are chosen, both group flags are sent as false rather than
            // null.
            transport.permanentlyIncludedInGroups = PlayerGroups?.PermanentlyIncludedInGroups ?? false;
            transport.permanentlyExcludedFromGroups = PlayerGroups?.PermanentlyExcludedFromGroups ?? false;
            transport.aliasFilterValue = alias?.Value.CreateTransport();
            transport.affiliateLogin = TLConverter.PrepareString(affiliateLogin);
            transport.regDate = TLConverter.PrepareDateRange(regDate);
            transport.lastVisitDate = TLConverter.PrepareDateRange(lastVisitDate);
            transport.balanceAmount = TLConverter.PrepareDecimalRange(balanceAmount);
            transport.birthDayOfMonth = TLConverter.PrepareInRangeFilter(birthDayOfMonth);
            transport.birthMonths = TLConverter.PrepareGUIDArray(birthMonths);
            // Only the single selected wallet is sent, and an unset selector passes null to
            // PrepareGuid.
            transport.wallet = TLConverter.PrepareGuid(wallet?.Selected);
            transport.levelGuids = TLConverter.PrepareGUIDArray(playerLevel);
            transport.phone = TLConverter.PrepareString(phone);
            transport.referringPlayerLogin = TLConverter.PrepareString(referredBy);
            transport.ssn = TLConverter.PrepareString(ssn);
            // Selected is passed through as is. An unset selector leaves receiveNews, and trusted
            // below, null in the transport.
            transport.receiveNews = receiveNews?.Selected;
            transport.trusted = trusted?.Selected;
            transport.country = TLConverter.PrepareGuid(country?.Selected);
            transport.sexGuids = TLConverter.PrepareGUIDArray(sex);
            transport.statusesIdList = TLConverter.PrepareGUIDArray(statusesSelector);
            transport.registrationPromoCode = TLConverter.PrepareString(registrationPromoCode);
            // The clan ID is copied without a TLConverter step, unlike the clan name mask.
            transport.clanId = ClanShortId;
            transport.clanNameMask = TLConverter.PrepareString(ClanName);
            // Player attributes and favorite games are merged into one transport field. An unset
            // selector counts as an empty array, so the converter always receives two arrays.
            transport.attributes = new PlayerAttributesFilterConverter(Server)
                .ConvertToTransport(playerAttributes?.States ?? new BLBaseGUID[0], favoriteGameAttributes?.States ?? new string[0]);
            // The base fills its own fields and paging on the same transport, after everything
            // above.
            return base.InitFilter(transport);
        }

        [DescriptionText("Player alias")]
        [FilterCategory]
        [DisplayText("Alias")]
        public AliasSelector Alias
        {
            get { return alias; }
            set { alias = value; }
        }

        [DescriptionText("Player balance amount range")]
        [FilterCategory]
        [DisplayText("Balance amount")]
        [EditMaskString(EditMaskKeys.Decimal)]
        public BLDecimalRange BalanceAmount
        {
            get { return balanceAmount; }
            set { balanceAmount = value; }
        }

        [DescriptionText("Players registration date range")]
        [FilterCategory]
        [DisplayText("Registration")]
        public BLDateTimeRange RegDate
        {
            get { return regDate; }
            set { regDate = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector StatusesSelector
        {
            get { return statusesSelector; }
            set { statusesSelector = value; }
        }

        /// <summary>
        /// Birthday month and day appear only when data encryption is off, and first and last name
        /// only when it is on; full name likewise needs encryption off. Each deployment therefore
        /// sees one set of name and birthday fields, never both.
        /// </summary>
        [FilterCategory]
        [DisplayText("Birthday month")]
        [FeatureNot(FeatureKeys.DATA_ENCRYPTION)]
        public ListSelector BirthMonths
        {
            get { return birthMonths; }
            set { birthMonths = value; }
        }

        /// <summary>
        /// MinMax limits the day range to 1 through 31.
        /// </summary>
        [FilterCategory]
        [DisplayText("Birthday day")]
        [EditMaskString(EditMaskKeys.UnsignedInteger)]
        [MinMax(1, 31)]
        [FeatureNot(FeatureKeys.DATA_ENCRYPTION)]
        public BLIntRangeFilter BirthDayOfMonth
        {
            get { return birthDayOfMonth; }
            set { birthDayOfMonth = value; }
        }

        /// <summary>
        /// Feature ties a property to a feature switch, the opposite of FeatureNot above. The
        /// currency filter is offered only with MULTIPLE_GENERAL_WALLETS on.
        /// </summary>
        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet
        {
            get { return wallet; }
            set {wallet = value; }
        }

        [FilterCategory]
        [DisplayText("Level")]
        [Feature(FeatureKeys.PLAYER_CP_LEVEL)]
        public LevelsFilter PlayerLevel
        {
            get { return playerLevel; }
            set { playerLevel = value; }
        }

        [FilterCategory]
        [DisplayText("Phone")]
        [EditMaskString(EditMaskKeys.Phone)]
        public String Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        [FilterCategory]
        [DisplayText("Referred by")]
        [EditMaskString(EditMaskKeys.AlphaNumeric)]
        [Feature(FeatureKeys.P2P_REFERRING)]
        public string ReferredBy
        {
            get { return this.referredBy; }
            set { this.referredBy = value; }
        }

        [FilterCategory]
        [DisplayText("SSN")]
        [EditMaskString(EditMaskKeys.Ssn)]
        [Feature(FeatureKeys.SSN)]
        public string Ssn
        {
            get { return this.ssn; }
            set { this.ssn = value; }
        }

        /// <summary>
        /// With FeatureOperator.OR, the property is offered when either the agents feature or the
        /// affiliate feature is on.
        /// </summary>
        [FilterCategory]
        [DisplayText("Affiliate login")]
        [EditMaskString(EditMaskKeys.AlphaNumeric)]
        [Feature(FeatureOperator.OR, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        public String AffiliateLogin
        {
            get { return this.affiliateLogin; }
            set { this.affiliateLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Receive news")]
        public BooleanSelector ReceiveNews
        {
            get { return this.receiveNews; }
            set { this.receiveNews = value; }
        }

        [FilterCategory]
        [DisplayText("Trusted")]
        public BooleanSelector Trusted
        {
            get { return this.trusted; }
            set { this.trusted = value; }
        }

        [FilterCategory]
        [DisplayText("Country")]
        public TypesSelector Country
        {
            get { return this.country; }
            set { this.country = value; }
        }

        [FilterCategory]
        [DisplayText("Sex")]
        [Feature(FeatureKeys.SEX)]
        public ListSelector Sex
        {
            get { return this.sex; }
            set { this.sex = value; }
        }

        [FilterCategory]
        [DisplayText("Last visit")]
        public BLDateTimeRange LastVisitDate
        {
            get { return this.lastVisitDate; }
            set { this.lastVisitDate = value; }
        }

        [FilterCategory]
        [DisplayText("Registration promo code")]
        [Feature(FeatureKeys.PROMOTIONAL_CODES)]
        [EditMaskString(EditMaskKeys.Promocode)]
        public String RegistrationPromoCode
        {
            get { return this.registrationPromoCode; }
            set { this.registrationPromoCode = value; }
        }

        /// <summary>
        /// Clan ID and name are auto-properties, unlike the rest; they are still serialized through
        /// their compiler-generated backing fields, whose names come from the property names.
        /// </summary>
        [FilterCategory]
        [DisplayText("Clan ID")]
        [EditMaskString(EditMaskKeys.ShortId)]
        [Feature(FeatureKeys.CLANS)]
        public int? ClanShortId { get; set; }

        /// <summary>
        /// The clan name reuses the Promocode edit mask, like RegistrationPromoCode.
        /// </summary>
        [FilterCategory]
        [DisplayText("Clan name")]
        [EditMaskString(EditMaskKeys.Promocode)]
        [Feature(FeatureKeys.CLANS)]
        public string ClanName { get; set; }

        [FilterCategory]
        [DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes
        {
            get { return playerAttributes; }
            set { playerAttributes = value; }
        }

        [FilterCategory]
        [DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGameAttributes
        {
            get { return favoriteGameAttributes; }
            set { this.favoriteGameAttributes = value; }
        }

        /// <summary>
        /// Context help for this filter always points to the same page, whatever the filter's
        /// values.
        /// </summary>
        public WebDocPage WebDocPage
        {
            get { return WebDocPages.DOCS_URL_FILTER_FROM_FILE; }
        }

        /// <summary>
        /// Controls the order in which filter fields are displayed, and names must match property
        /// names exactly. It also lists base-class properties, NetworkNames through PlayerGroups. A
        /// property left out of this list is not placed by this order.
        /// </summary>
        public override String[] GetOrderProperties()
        {
            // These are plain strings, not nameof, so a renamed property no longer matches its
            // entry and drops out of this order without any error.
            return new String[]
            {
                "Wallet",
                "NetworkNames", "AccountMask",
                "Alias", "NickName", "Email", "ShortId", "FullName", "FirstName", "LastName", "Ssn",
                "BirthDayOfMonth", "BirthMonths", "Sex", "Phone", "Country", "IpAddress",
                "RegDate", "LastVisitDate", "BalanceAmount", "StatusesSelector",

                "PlayerAttributes", "FavoriteGameAttributes",
                "Trusted", "ReceiveNews", "PlayerLevel", "PlayerGroups",

                "ClanShortId","ClanName", "RegistrationPromoCode", "ReferredBy", "AffiliateLogin"
            };
        }
    }
}
