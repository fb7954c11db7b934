/*
 * Builds the filter for a report on agent revenue from players' games and turns it into a
 * transport object. The fields hold the user's choices: optional dictionary-backed lists for link
 * activity and player status, a required currency wallet, login and nickname upload filters, and a
 * reporting period. GetTransport creates a TAgentGameRevenueFromPlayersFilter and passes it
 * through InitFilter, which copies each selection across and then hands the object to the base
 * class. GetOrderProperties lists the order of the filter properties.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame
{
#pragma warning disable CS1591

    [Serializable]
    [Paging]
    [ClassVersion("1.4")]
    internal class BLAgentRevenuePlayersGameFilter : BLGUIDListFilter
    {
        #region Private fields

        /// <summary>
        /// Optional selector, so leaving it empty is allowed; it is converted to a GUID array in
        /// InitFilter.
        /// </summary>
        [DictionarySelector("DYID_REFERRED_STATUS", optional: true)]
        private ListSelector linkActivitySelector;

        [DictionarySelector("SYNTH_PLAYER_STATUS", optional: true)]
        private ListSelector statusesSelector;

        /// <summary>
        /// Marked optional: false, unlike the two list selectors, so a currency selection is
        /// required.
        /// </summary>
        [CurrencySelector(WalletAttribute.CurrencyCode, optional: false)]
        private WalletGroupedSingleSelector wallet;

        [QueryFilterSelector(QueryFilterTypeKey.Nickname)]
        private UploadFilterData<string> nickname;

        /// <summary>
        /// Has no selector attribute; only the server constructor gives it a value, through Init.
        /// </summary>
        private BLDateTimeRange reportingPeriod;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;

        #endregion

        #region Constructors and initializers

        /// <summary>
        /// Calls neither the base server constructor nor Init, so reportingPeriod stays null here.
        /// </summary>
        protected BLAgentRevenuePlayersGameFilter() { }

        protected BLAgentRevenuePlayersGameFilter(IServer server) : base(server)
        {
            Init();
        }

        /// <summary>
        /// Only delegates to the base deserialization constructor and does not call Init.
        /// </summary>
        protected BLAgentRevenuePlayersGameFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        public override object GetTransport()
        {
            // A new transport object is created on every call, so callers get independent
            // snapshots of the current selections.
            var baseFilter = new TAgentGameRevenueFromPlayersFilter();
            InitFilter(baseFilter);
            return baseFilter;
        }

        private void Init()
        {
            reportingPeriod = BLDateTimeRange.CreateDefaultRange();
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast throws if given any other transport type, so callers must pass the type
            // GetTransport creates.
            var filter = (TAgentGameRevenueFromPlayersFilter)baseFilter;

            filter.idList = TLConverter.PrepareGUIDArray(Ids);
            filter.walletType = TLConverter.PrepareSelected(Wallet);
            filter.reportingPeriod = TLConverter.PrepareDateRange(ReportingPeriod, false);
            filter.linkActivity = TLConverter.PrepareGUIDArray(LinkActivity);
            filter.playerStatuses = TLConverter.PrepareGUIDArray(StatusesSelector);

            // Each upload filter gets a fresh transport object first, which SetUploadFilterData
            // then fills from the matching property.
            filter.login = new TPlayerLogin();
            this.SetUploadFilterData(PlayerLogin, filter.login);

            filter.nickName = new TPlayerNickName();
            this.SetUploadFilterData(Nickname, filter.nickName);

            // The base class runs last, after the report-specific fields are set, and its return
            // value is passed back.
            return base.InitFilter(baseFilter);
        }
        #endregion

        #region Properties
        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.Common)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet
        {
            get { return wallet; }
            set { wallet = value; }
        }

        [FilterCategory]
        [DisplayText("Reporting period")]
        public BLDateTimeRange ReportingPeriod
        {
            get { return reportingPeriod; }
            set { reportingPeriod = value; }
        }

        [FilterCategory]
        [DisplayText("Nickname ")]
        [EditMaskString(EditMaskKeys.Common)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> Nickname
        {
            get { return nickname; }
            set { nickname = value; }
        }

        [FilterCategory]
        [DisplayText("Link activity")]
        public ListSelector LinkActivity
        {
            get { return linkActivitySelector; }
            set { linkActivitySelector = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector StatusesSelector
        {
            get { return statusesSelector; }
            set { statusesSelector = value; }
        }
        #endregion

        public override string[] GetOrderProperties()
        {
            // Using nameof keeps this list matched to the property names if they are renamed;
            // ReportingPeriod comes first and StatusesSelector last.
            return new string[]
            {   nameof(ReportingPeriod), 
                nameof(Wallet), 
                nameof(LinkActivity),
                nameof(PlayerLogin),
                nameof(Nickname),
                nameof(StatusesSelector)
            };
        }
    }

#pragma warning restore CS1591
}
