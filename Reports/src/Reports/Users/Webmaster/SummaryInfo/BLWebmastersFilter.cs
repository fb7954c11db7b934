/*
 * Holds the search criteria for the paged affiliate list. The criteria are an account mask, an
 * alias choice, ranges on registration date and on referred players and affiliates, and the
 * revenue from each group. The property grid edits the fields through plain getters and setters.
 * GetTransport then converts each one with TLConverter into a TWebmastersFilter and hands that to
 * the base InitFilter before returning it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    using System;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Properties;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using System.Runtime.Serialization;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
    using Com.Torsatra.ServiceManager.BizLogic;

    [Serializable]
    [Paging]
    [ClassVersion("1.7")]
    class BLWebmastersFilter : BLReportBaseFilter
    {
        /// <summary>
        /// The mask is matched against a user name or an email, as its edit mask declares.
        /// </summary>
        string accountMask;
        /// <summary>
        /// GetTransport reads alias.Value directly, so the selector must be set before a transport
        /// is built.
        /// </summary>
        AliasSelector alias;
        BLLongRange referredPlayers;
        BLLongRange referredWebmasters;
        BLDateTimeRange regDate;
        BLDecimalRange revenuePlayers;
        BLDecimalRange revenueWebmasters;

        /// <summary>
        /// Used with a server so the base filter is bound to it. The fields start unset.
        /// </summary>
        protected BLWebmastersFilter(IServer server) 
            : base(server)
        {
        }

        /// <summary>
        /// The serialization constructor restores only what the base class reads. Nothing in this
        /// class reads the local fields from si.
        /// </summary>
        protected BLWebmastersFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLWebmastersFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Affiliate")]
        [EditMaskString(EditMaskKeys.UserNameOrEmail)]
        public string AccountMask
        {
            get => accountMask;
            set => accountMask = value;
        }

        [DescriptionText("Affiliate alias")]
        [FilterCategory]
        [DisplayText("Alias")]
        public AliasSelector Alias
        {
            get => alias;
            set => alias = value;
        }

        [DescriptionText("Referred affiliates range")]
        [FilterCategory]
        [DisplayText("Referred \naffiliates")]
        [EditMaskString(EditMaskKeys.Number)]
        public BLLongRange ReferredWebmasters
        {
            get => referredWebmasters;
            set => referredWebmasters = value;
        }


        [DescriptionText("Revenue from affiliates range")]
        [FilterCategory]
        [DisplayText("Revenue from \naffiliates")]
        [EditMaskString(EditMaskKeys.Amount)]
        public BLDecimalRange RevenueWebmasters
        {
            get => revenueWebmasters;
            set => revenueWebmasters = value;
        }

        [DescriptionText("Referred players range")]
        [FilterCategory]
        [DisplayText("Referred \nplayers")]
        [EditMaskString(EditMaskKeys.Number)]
        public BLLongRange ReferredPlayers
        {
            get => referredPlayers;
            set => referredPlayers = value;
        }

        [DescriptionText("Revenue from players range")]
        [FilterCategory]
        [DisplayText("Revenue from \nplayers")]
        [EditMaskString(EditMaskKeys.Amount)]
        public BLDecimalRange RevenuePlayers
        {
            get => revenuePlayers;
            set => revenuePlayers = value;
        }

        [DescriptionText("Affiliates registration date range")]
        [FilterCategory]
        [DisplayText("Registration date")]
        public BLDateTimeRange RegDate
        {
            get => regDate;
            set => regDate = value;
        }

        /// <summary>
        /// Each range goes through its own converter: the date range with a false flag, the long
        /// ranges for counts and the decimal ranges for revenue.
        /// </summary>
        public override object GetTransport()
        {
            TWebmastersFilter transport = new TWebmastersFilter();
            transport.accountMask = TLConverter.PrepareString(accountMask);
            transport.aliasFilterValue = alias.Value.CreateTransport();
            transport.regDate = TLConverter.PrepareDateRange(regDate, false);
            transport.referredWebmasters = TLConverter.PrepareLongRange(referredWebmasters);
            transport.revenueWebmasters = TLConverter.PrepareDecimalRange(revenueWebmasters);
            transport.referredPlayers = TLConverter.PrepareLongRange(referredPlayers);
            transport.revenuePlayers = TLConverter.PrepareDecimalRange(revenuePlayers);

            // Runs after the filter-specific fields are filled, so the base fills its shared parts
            // on the same transport object before it is returned.
            InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// Sets the grid row order. The date comes before the referral and revenue ranges, and the
        /// player pair comes before the affiliate pair, the reverse of the declaration order.
        /// </summary>
        public override string[] GetOrderProperties() =>
            new string[]
            {
                nameof(AccountMask),
                nameof(Alias),
                nameof(RegDate),
                nameof(ReferredPlayers),
                nameof(RevenuePlayers),
                nameof(ReferredWebmasters),
                nameof(RevenueWebmasters)
            };
    }
}
