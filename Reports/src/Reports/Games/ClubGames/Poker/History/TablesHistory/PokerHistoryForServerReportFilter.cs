/*
 * Collects the poker table history report's filter values from the UI and copies them onto the
 * server transport filter. The UI edits the public properties, several of which read and write the
 * private fields that carry the selector attributes. InitFilter converts each value through
 * TLConverter and builds fresh login and nickname holders for the upload filters. It then hands
 * the filled transport to the base class, so a subclass only has to create the transport and call
 * InitFilter.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory
{
    /// <summary>
    /// Shared filter of the poker table history reports; subclasses create the TPokerTableFilter
    /// with their games and attributes and pass it to InitFilter, which fills the fields defined here.
    /// </summary>
    [Serializable]
    internal abstract class PokerHistoryForServerReportFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Only the server constructor sets this, to the default range; the other two constructors
        /// do not set it in their own bodies.
        /// </summary>
        private BLDateTimeRange datePeriod;

        /// <summary>
        /// The selector attributes sit on these private fields, while the matching public
        /// properties carry the display attributes.
        /// </summary>
        [GamesCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;

        [QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
        private UploadFilterData<string> playerLogin;

        [QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
        private UploadFilterData<string> nickname;

        [BooleanSelector("Closed", "Opened")]
        private BooleanSelector status;

        protected PokerHistoryForServerReportFilter(IServer server) : base(server)
        {
            datePeriod = BLDateTimeRange.CreateDefaultRange();
        }

        protected PokerHistoryForServerReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
        {
        }

        protected PokerHistoryForServerReportFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Date period")]
        [FromValueRequired]
        public BLDateTimeRange DatePeriod
        {
            get => datePeriod;
            set => datePeriod = value;
        }

        [FilterCategory]
        [DisplayText("Currency")]
        public WalletGroupedMultiSelector Wallets
        {
            get => wallets;
            set => wallets = value;
        }

        [FilterCategory]
        [DisplayText("High stake")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange HighStakes { get; set; }

        [FilterCategory]
        [DisplayText("Table name")]
        [EditMaskString(EditMaskKeys.NotNullAlphaNumDashLenWo)]
        public string TableName { get; set; }

        [FilterCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags { get; set; }

        [FilterCategory]
        [DisplayText("BBJ")]
        [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
        [EditMaskString(EditMaskKeys.NotNullAlphaNumDashLenWo)]
        public string JackpotName { get; set; }

        /// <summary>
        /// Unlike the other values, the hand number is copied to the transport without a
        /// TLConverter call, so null goes through as null.
        /// </summary>
        [FilterCategory]
        [DisplayText("Hand #")]
        [EditMaskString(EditMaskKeys.NumLeadingZeroAllowed)]
        public long? Hand { get; set; }

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.NotNullAlphaNumDashLenWo)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> Nickname
        {
            get => nickname;
            set => nickname = value;
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.NotNullAlphaNumDashLenWo)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public BooleanSelector Status
        {
            get => status;
            set => status = value;
        }

        /// <summary>
        /// Expects a TPokerTableFilter; the selectors and Tags must be set before the transport is built.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // A filter of any other type throws InvalidCastException here, before any transport
            // field is set.
            var transport = (TPokerTableFilter)baseFilter;
            // Wallets, Tags and Status are read without null checks, so an unset one throws
            // NullReferenceException partway through filling the transport.
            transport.wallets = TLConverter.PrepareGUIDArray(Wallets.GetSelectedIds());
            transport.datePeriod = TLConverter.PrepareDateRange(DatePeriod);
            transport.highStake = TLConverter.PrepareDecimalRange(HighStakes);
            transport.tableName = TLConverter.PrepareString(TableName);
            transport.tags = Tags.Tags;
            transport.jackpotName = TLConverter.PrepareString(JackpotName);
            transport.hand = Hand;
            // The status selector is labelled Closed and Opened, and its Selected value is what
            // the transport receives as finished.
            transport.finished = Status.Selected;
            // New login and nickname holders are made on each call, and SetUploadFilterData fills
            // each from the matching UploadFilterData property.
            transport.login = new TGamerLogin();
            SetUploadFilterData(PlayerLogin, transport.login);
            transport.nickname = new TGamerNickname();
            SetUploadFilterData(Nickname, transport.nickname);
            // The base call runs last, so it works on a transport that already holds this class's
            // values, and its result is what the caller gets.
            return base.InitFilter(transport);
        }
    }
}
