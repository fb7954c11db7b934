/*
 * Builds one row of a player revenue payment report and the filter used to query it.
 * BLPlayerRevenuePayment reads the date, player, referred member count, per-member revenue and
 * total revenue out of a TPlayerRevenuePayment once, in its constructor, and exposes them as
 * read-only display columns. The player column is shown as an explorer link.
 * BLPlayerRevenuePaymentFilter holds the user's date range, login text and total-revenue range,
 * and GetTransport converts them into a TPlayerRevenuePaymentFilter for the server request.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Referring.RevenuePayments
{
    [ClassVersion("1.1")]
    internal class BLPlayerRevenuePayment : BLReportBase
    {
        /// <summary>
        /// All five fields are readonly and are set only by the transport constructor, so the
        /// parameterless constructor leaves them at their default values.
        /// </summary>
        private readonly DateTime date;

        private readonly BLUser player;
        private readonly int referredVipMembers;
        private readonly Money revenuePerVipMember;

        private readonly Money totalRevenue;


        protected BLPlayerRevenuePayment(TPlayerRevenuePayment transport, IServer server) : base(transport, server)
        {
            date = transport.date.GetDateTime();
            // Converts the transport user into a BLUser through the given server, so the row holds
            // a business object rather than raw transport data.
            player = transport.user.GetUser(server);
            referredVipMembers = transport.referredMembers;
            revenuePerVipMember = transport.revenuePerMember.GetMoney();
            totalRevenue = transport.totalRevenue.GetMoney();
        }

        protected BLPlayerRevenuePayment()
        {
        }

        [CommonCategory]
        [DisplayText("Date")]
        public DateTime Date => date;

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public UserExplorerLink PlayerLogin => new(player, true);

        [CommonCategory]
        [DisplayText("Referred VIP members")]
        public int ReferredVipMembers => referredVipMembers;

        [CommonCategory]
        [DisplayText("Revenue per VIP member")]
        public Money RevenuePerVipMember => revenuePerVipMember;

        [CommonCategory]
        [DisplayText("Total revenue")]
        public Money TotalRevenue => totalRevenue;

        #region OverridesBit

        /// <summary>
        /// Points the default explorer at the PlayerLogin column by name, and nameof keeps this
        /// string in step if the property is renamed.
        /// </summary>
        public override string DefaultExplorer => nameof(PlayerLogin);

        public override string GetCaption()
        {
            return "P2P Revenue Payment";
        }

        /// <summary>
        /// Sets the column display order, and nameof keeps each entry tied to a real property.
        /// </summary>
        public override string[] GetOrderProperties() =>
            [nameof(Date), nameof(PlayerLogin), nameof(ReferredVipMembers), nameof(RevenuePerVipMember), nameof(TotalRevenue)];

        #endregion
    }


    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    internal class BLPlayerRevenuePaymentFilter : BLReportBaseFilter, IGUIDListFilter
    {
        #region Private members

        /// <summary>
        /// date and totalRevenue are serialized with the filter, while playerLogin and playerIds
        /// are marked NonSerialized and come back null after deserialization.
        /// </summary>
        private BLDateRange date;
        // Not a persistent field
        [NonSerialized] private string playerLogin;
        private BLDecimalRange totalRevenue;

        #endregion

        #region IGUIDListFilter

        [NonSerialized] private BLGUIDList playerIds;

        #endregion

        public BLPlayerRevenuePaymentFilter()
        {
        }

        public BLPlayerRevenuePaymentFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// The serialization constructor passes everything to the base class, which restores only
        /// the serializable state.
        /// </summary>
        protected BLPlayerRevenuePaymentFilter(System.Runtime.Serialization.SerializationInfo si,
            System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
        {
        }


        public override object GetTransport()
        {
            // Each value goes through its Prepare helper before it is put on the transport, and
            // InitFilter runs last so the base class can fill its shared filter fields.
            var transport = new TPlayerRevenuePaymentFilter();
            transport.date = Date.PrepareDateRange();
            transport.login = PlayerLogin.PrepareString();
            transport.totalRevenue = TotalRevenue.PrepareDecimalRange();
            InitFilter(transport);
            return transport;
        }

        [FilterCategory]
        [DisplayText("Date")]
        public BLDateRange Date
        {
            get => date;
            set => date = value;
        }

        [FilterCategory]
        [DisplayText("Player login")]
        [EditMaskString(EditMaskKeys.LettersDigitsAndCommon)]
        public string PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        [FilterCategory]
        [DisplayText("Total revenue")]
        public BLDecimalRange TotalRevenue
        {
            get => totalRevenue;
            set => totalRevenue = value;
        }


        // IGUIDListFilter
        public BLGUIDList Ids
        {
            // Implements IGUIDListFilter using the non-serialized playerIds field.
            get => playerIds;
            set => playerIds = value;
        }

        public override string[] GetOrderProperties()
        {
            // Ids is not in this list, so only these three properties are ordered as filter
            // inputs.
            return [nameof(Date), nameof(PlayerLogin), nameof(TotalRevenue)];
        }
    }
}
