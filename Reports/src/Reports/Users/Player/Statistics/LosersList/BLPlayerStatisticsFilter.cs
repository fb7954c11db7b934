/*
 * The filter for the player statistics (losers) report, which is paged. It adds a face selector, a
 * player login filter that can be uploaded, and a single wallet selector to the base
 * period-with-time filter. GetTransport sets the face names and wallet in the initializer, then
 * creates and fills the login part. The base InitFilter runs last on the completed
 * TPlayerStatisticsFilter.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.LosersList
{
    [Serializable]
    [Paging]
    [ClassVersion("1.6")]
    internal class BLPlayerStatisticsFilter : BLRepPeriodWithTimeFilter
    {
        /// <summary>
        /// Unlike the other two fields, this one has no selector attribute; it is exposed as the
        /// Face filter.
        /// </summary>
        private FaceFilter networkNames;

        /// <summary>
        /// Player logins can be entered or uploaded as a list and are handled by the PlayerLogin
        /// query filter selector.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;

        /// <summary>
        /// The wallet is picked from the general currency selector configured with false.
        /// </summary>
        [GeneralCurrencySelector(false)]
        private WalletGroupedSingleSelector wallet;

        protected BLPlayerStatisticsFilter(IServer server)
            : base(server)
        {
        }

        protected BLPlayerStatisticsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        protected BLPlayerStatisticsFilter()
        { }

        #region Filters

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Network
        {
            get { return networkNames; }
            set { networkNames = value; }
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.Default)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        /// <summary>
        /// The Currency filter is tied to the MULTIPLE_GENERAL_WALLETS feature key.
        /// </summary>
        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedSingleSelector Wallet
        {
            get { return wallet; }
            set { wallet = value; }
        }

        #endregion

        public override object GetTransport()
        {
            var filter = new TPlayerStatisticsFilter
            {
                networkNames = TLConverter.PrepareNetworkNamesArray(networkNames),
                wallet = TLConverter.PrepareSelected(wallet),
            };

            // The login object must exist before SetUploadFilterData, because that call writes the
            // upload data into this instance.
            filter.login = new TPlayerLogin();
            SetUploadFilterData(PlayerLogin, filter.login);
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // ReportPeriodWithTime is a property of the base filter, placed between Wallet and the
            // face and login filters.
            return new[] { "Wallet", "ReportPeriodWithTime", "Network", "PlayerLogin" };
        }
    }
}
