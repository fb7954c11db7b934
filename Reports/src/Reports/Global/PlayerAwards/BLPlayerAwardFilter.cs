/*
 * Builds the criteria for a paged list of player awards: a date range, player logins, medal and
 * grantee name masks, and two lists of ids. InitFilter turns every criterion into fields of a
 * TPlayerAwardListFilter, which GetTransport creates fresh for each request. The player id list
 * comes in through Ids from IGUIDListFilter, and the medal id list comes in through SetMedals.
 * Both id lists are [NonSerialized], so they are lost when the filter is serialized and read back,
 * while the other criteria are kept.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    class BLPlayerAwardFilter : BLReportBaseFilter, IGUIDListFilter
    {
        BLDateRange dateRange;

        string grantee;

        /// <summary>
        /// Has no property and no editor. Only SetMedals assigns it, and it is null after
        /// deserialization until SetMedals is called again.
        /// </summary>
        [NonSerialized]
        BLGUIDList medalIds;

        string medalName;

        [NonSerialized]
        BLGUIDList playerIds;

        /// <summary>
        /// This attribute ties the login list to the player-login kind of query filter.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        UploadFilterData<string> playerLogin;

        /// <summary>
        /// All three constructors are protected, so instances come only from subclasses or from
        /// framework code that can reach non-public constructors.
        /// </summary>
        protected BLPlayerAwardFilter(IServer server )
            :base(server)
        {
        }

        protected BLPlayerAwardFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLPlayerAwardFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Date")]
        public BLDateRange DateRange
        {
            get { return dateRange; }
            set { dateRange = value; }
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.NoControl)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Medal name")]
        [EditMaskString(EditMaskKeys.NoControl)]
        public string MedalName
        {
            get { return medalName; }
            set { medalName = value; }
        }

        [FilterCategory]
        [DisplayText("Grantee")]
        [EditMaskString(EditMaskKeys.NoControl)]
        public string Grantee
        {
            get { return grantee; }
            set { grantee = value; }
        }

        /// <summary>
        /// The IGUIDListFilter id list maps to player ids, not medal ids. Like medalIds, it has no
        /// display attributes.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return playerIds; }
            set { playerIds = value; }
        }

        public void SetMedals(BLGUIDList medalIds)
        {
            this.medalIds = medalIds;
        }

        public override object GetTransport()
        {
            TPlayerAwardListFilter filter = new TPlayerAwardListFilter();
            InitFilter(filter);
            return filter;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            TPlayerAwardListFilter filter = (TPlayerAwardListFilter)baseFilter;

            // All four text and date criteria pass through TLConverter before they reach the
            // transport fields.
            filter.date = TLConverter.PrepareDateRange(dateRange, false);
            filter.medalNameMask = TLConverter.PrepareString(medalName);
            filter.granteeNameMask = TLConverter.PrepareString(grantee);

            // The two id lists become separate transport fields, one for players and one for
            // medals, so they narrow the results independently.
            filter.concretePlayerIds = TLConverter.PrepareGUIDArray(playerIds);
            filter.concreteMedalIds = TLConverter.PrepareGUIDArray(medalIds);

            // A new TPlayerLogin is made on every call, and SetUploadFilterData fills it from the
            // PlayerLogin criterion.
            filter.login = new TPlayerLogin();
            SetUploadFilterData(PlayerLogin, filter.login);

            return base.InitFilter(baseFilter);
        }

        /// <summary>
        /// Lists only the four properties that have editors. The id lists are not shown.
        /// </summary>
        public override String[] GetOrderProperties()
        {
            return new String[]
            {
                //Filter
                "DateRange",
                "PlayerLogin",
                "MedalName",
                "Grantee",
            };
        }
    }
}
