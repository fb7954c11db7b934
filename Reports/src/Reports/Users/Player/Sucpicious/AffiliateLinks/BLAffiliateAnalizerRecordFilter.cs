/*
 * Holds the user's filter settings for the affiliate-link report and turns them into a
 * TWebmasterAnalizerFilter for the transport layer. The five filter-category properties are plain
 * get/set wrappers over private fields. GetTransport reads them along with the player id list,
 * converts each through TLConverter helpers, then lets InitFilter fill the base filter fields. The
 * players field is marked NonSerialized, so standard serialization leaves it out, while the two
 * list selectors name through DictionarySelector the dictionaries they draw their choices from.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AffiliateLinks
{
    [Serializable]
    [Paging]
    [ClassVersion("1.9")]
    internal class BLAffiliateAnalizerRecordFilter : BLReportBaseFilter, IGUIDListFilter
    {
        private string accountMask;
        private AliasSelector alias;
        [DictionarySelector("DYID_WMASTER_STATUS", true)]
        private ListSelector statuses;
        private BLDateTimeRange date;
        [NonSerialized]
        private BLGUIDList players;
        [DictionarySelector("DYID_PLAYER_AND_AFFILIATE_SUSPICION_TYPE", true)]
        private ListSelector playerWebmaster;

        protected BLAffiliateAnalizerRecordFilter(IServer server)
          : base(server)
        {
        }

        protected BLAffiliateAnalizerRecordFilter(
          SerializationInfo si,
          StreamingContext ctx)
          : base(si, ctx)
        {
        }

        /// <summary>
        /// Every field is copied onto one new transport object, and InitFilter runs last on that
        /// same instance, so the returned filter carries both the report-specific and the base
        /// settings.
        /// </summary>
        public override object GetTransport()
        {
            TWebmasterAnalizerFilter webmasterAnalizerFilter = new TWebmasterAnalizerFilter();
            // Alias is dereferenced directly, so alias must be set before this runs; the other
            // fields go through TLConverter helpers instead.
            webmasterAnalizerFilter.aliasFilterValue = this.alias.Value.CreateTransport();
            webmasterAnalizerFilter.players = TLConverter.PrepareGUIDArray(this.players);
            // The suspicion types sent to the server come from the PlayerWebmaster selector, not
            // from the players list.
            webmasterAnalizerFilter.suspicionsId = TLConverter.PrepareGUIDArray(this.playerWebmaster);
            webmasterAnalizerFilter.date = TLConverter.PrepareDateRange(this.date);
            // The Conflict affiliate mask typed by the user travels as the webmaster account
            // filter.
            webmasterAnalizerFilter.webmasterAccount = TLConverter.PrepareString(this.accountMask);
            webmasterAnalizerFilter.webmasterStatuses = TLConverter.PrepareGUIDArray(this.statuses);
            TransportLayer.TBaseFilter filter = webmasterAnalizerFilter;
            this.InitFilter(filter);
            return filter;
        }

        [DescriptionText("Date range")]
        [DisplayText("Registration date")]
        [FilterCategory]
        public BLDateTimeRange Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        [DisplayText("Conflict affiliate")]
        [FilterCategory]
        [EditMaskString(EditMaskKeys.ProximityMask)]
        public string AccountMask
        {
            get
            {
                return this.accountMask;
            }
            set
            {
                this.accountMask = value;
            }
        }

        [DisplayText("Alias")]
        [FilterCategory]
        public AliasSelector Alias
        {
            get
            {
                return this.alias;
            }
            set
            {
                this.alias = value;
            }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get
            {
                return this.statuses;
            }
            set
            {
                this.statuses = value;
            }
        }

        [FilterCategory]
        [DisplayText("Player and affiliate")]
        public ListSelector PlayerWebmaster
        {
            get
            {
                return this.playerWebmaster;
            }
            set
            {
                this.playerWebmaster = value;
            }
        }

        /// <summary>
        /// Exposes the player id list for IGUIDListFilter; this is the same list GetTransport sends
        /// as players.
        /// </summary>
        public BLGUIDList Ids
        {
            get
            {
                return this.players;
            }
            set
            {
                this.players = value;
            }
        }

        /// <summary>
        /// Gives the display order of the filter fields; Ids is not listed among them.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[5]
            {
        "AccountMask",
        "Alias",
        "Date",
        "Statuses",
        "PlayerWebmaster"
            };
        }

        protected BLAffiliateAnalizerRecordFilter()
        {
        }
    }
}
