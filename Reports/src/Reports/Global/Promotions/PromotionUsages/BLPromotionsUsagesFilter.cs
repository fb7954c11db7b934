/*
 * Report filter for promotion usages. Its public properties carry the filter-category and display
 * attributes that drive the filter editor, and GetOrderProperties gives their display order.
 * GetTransport copies every criterion into one TPromotionsUsagesFilter through TLConverter
 * helpers. The usage, deposit and promotion IDs, and the owner and affiliate GUID lists, are
 * [NonSerialized], so they are not persisted with the rest of the filter. The two GUID lists are
 * set only through the Ids properties of derived filters.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
    using Com.Torsatra.ServiceManager.Reports.Registrators;
    using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
    using System;
    using System.Runtime.Serialization;

    [Serializable, Paging, ClassVersion("1.7")]
    internal class BLPromotionsUsagesFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Set from its hex string property or from SetUsageId. Because it is not serialized, a
        /// deserialized filter starts without a usage ID.
        /// </summary>
        [NonSerialized] 
        private BLBaseGUID usageId;
        private BLDateTimeRange creationDate;
        [NonSerialized]
        private BLBaseGUID depositId;
        private FaceFilter faces;
        private string initiatorLoginMask;
#pragma warning disable 169
        /// <summary>
        /// Protected and never assigned in this class. The player filter's Ids exposes it, and
        /// GetTransport sends it as ownerGuids.
        /// </summary>
        [NonSerialized]
        protected BLGUIDList ownerGuids;
#pragma warning restore 169
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> ownerLoginMask;
        private bool ownerLoginMaskSearchForReferrerAlso;
        [DictionarySelector("DYID_PROMO_TYPE", true)]
        private ListSelector promoTypes;
        [NonSerialized] 
        private BLBaseGUID promotionGuid;
        private string promotionName;

#pragma warning disable 169
        /// <summary>
        /// The counterpart of ownerGuids for affiliates: it is filled through the agent filter's
        /// Ids and sent as affiliateIds.
        /// </summary>
        [NonSerialized]
        protected BLGUIDList affiliateIds;
#pragma warning restore 169
        private string referrerLoginMask;
        [DictionarySelector("DYID_PROMO_USAGE_STATUS", true)]
        private ListSelector statuses;
        private string affiliateMask;

        protected BLPromotionsUsagesFilter()
        {}

        protected BLPromotionsUsagesFilter(IServer server) : base(server)
        {}

        protected BLPromotionsUsagesFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {}

        /// <summary>
        /// Each single GUID, such as usageId or promotionGuid, is wrapped into a GUID array for the
        /// transport, and every string mask goes through PrepareString.
        /// </summary>
        public override object GetTransport()
        {
            var f = new TPromotionsUsagesFilter
            {
                usageGuids = TLConverter.PrepareGUIDArray(this.usageId),
                creationDate = TLConverter.PrepareDateRange(this.creationDate, false),
                depositGuid = TLConverter.PrepareGuid(this.depositId),
                faces = TLConverter.PrepareNetworkNamesArray(Faces),
                initiatorLoginMask = TLConverter.PrepareString(InitiatorLoginMask),
                ownerGuids = TLConverter.PrepareGUIDArray(ownerGuids),
                ownerLoginMaskSearchForReferrerAlso = OwnerLoginMaskSearchForReferrerAlso,
                promoTypes = TLConverter.PrepareGUIDArray(PromoTypes),
                promotionGuid = TLConverter.PrepareGUIDArray(promotionGuid),
                promotionName = TLConverter.PrepareString(PromotionName),
                affiliateIds = TLConverter.PrepareGUIDArray(affiliateIds),
                referrerLoginMask = TLConverter.PrepareString(ReferrerLoginMask),
                statuses = TLConverter.PrepareGUIDArray(Statuses),
                affiliateLogin = TLConverter.PrepareString(AffiliateMask),
            };
            // The player login criterion is not set in the initializer. A fresh TPlayerLogin is
            // filled from PlayerLoginMask, the upload-capable login data.
            f.login = new TPlayerLogin();
            SetUploadFilterData(PlayerLoginMask, f.login);

            // Called only after every field of the transport is set, just before it is returned.
            InitFilter(f);
            return f;
        }

        [FilterCategory, DisplayText("Creation date period")]
        public BLDateTimeRange CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }

        [FilterCategory, DisplayText("Deposit ID"), EditMaskString(EditMaskKeys.HexOnly), 
         Feature(FeatureKeys.DEPOSITS)]
        public string DepositId
        {
            get { return BLHelper.GuidToShortString(depositId); }
            // A null value clears the ID, and any other string is parsed by the BLBaseGUID
            // constructor. The getter gives back the short string form of the stored GUID.
            set { depositId = value == null ? null : new BLBaseGUID(value); }
        }

        [FilterCategory, DisplayText("Face")]
        public FaceFilter Faces
        {
            get { return faces; }
            set { faces = value; }
        }

        [FilterCategory, DisplayText("Initiator"), EditMaskString(EditMaskKeys.UserName),
         InitiatorDescriptionText(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.RemoteSystem)]
        public string InitiatorLoginMask
        {
            get { return initiatorLoginMask; }
            set { initiatorLoginMask = value; }
        }

        [FilterCategory, DisplayText("Player"), EditMaskString(EditMaskKeys.LoginMask),
         UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLoginMask
        {
            get { return ownerLoginMask; }
            set { ownerLoginMask = value; }
        }

        [FilterCategory, DisplayText("Affiliate"), EditMaskString(EditMaskKeys.UserName), Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        public string AffiliateMask
        {
            get { return affiliateMask; }
            set { affiliateMask = value; }
        }

        /// <summary>
        /// Sent to the server as ownerLoginMaskSearchForReferrerAlso next to the player login
        /// criterion.
        /// </summary>
        [FilterCategory, DisplayText("Include referring usages", true)]
        public bool OwnerLoginMaskSearchForReferrerAlso
        {
            get { return ownerLoginMaskSearchForReferrerAlso; }
            set { ownerLoginMaskSearchForReferrerAlso = value; }
        }

        [FilterCategory, DisplayText("Promotion"), EditMaskString(EditMaskKeys.LoginMask)]
        public string PromotionName
        {
            get { return promotionName; }
            set { promotionName = value; }
        }

        [FilterCategory, DisplayText("Promotion type")]
        public ListSelector PromoTypes
        {
            get { return promoTypes; }
            set { promoTypes = value; }
        }

        [FilterCategory, DisplayText("Referring"), EditMaskString(EditMaskKeys.UserName), 
         Feature(FeatureOperator.Or, FeatureKeys.P2P_REFERRING, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        public string ReferrerLoginMask
        {
            get { return referrerLoginMask; }
            set { referrerLoginMask = value; }
        }

        [FilterCategory, DisplayText("Status")]
        public ListSelector Statuses
        {
            get { return statuses; }
            set { statuses = value; }
        }

        [FilterCategory, DisplayText("Usage ID"), EditMaskString(EditMaskKeys.HexOnly)]
        public string UsageIdString
        {
            get { return BLHelper.GuidToShortString(usageId); }
            // The same null-or-parse conversion as DepositId, for the usage ID.
            set { usageId = value == null ? null : new BLBaseGUID(value); }
        }

        [FilterCategory, DisplayText("Promotion ID"), EditMaskString(EditMaskKeys.HexOnly)]
        public string PromotionGuid
        {
            get { return BLHelper.GuidToShortString(promotionGuid); }
            set { promotionGuid = value == null ? null : new BLBaseGUID(value); }
        }

        /// <summary>
        /// Sets the usage GUID directly, without the string conversion the UsageIdString setter
        /// does.
        /// </summary>
        public void SetUsageId(BLBaseGUID usageId)
        {
            this.usageId = usageId;
        }

        public void SetPromotionGuid(BLBaseGUID promotionGuid)
        {
            this.promotionGuid = promotionGuid;
        }

        /// <summary>
        /// Entries are matched to properties by name, so renaming a property means updating this
        /// list. Only the properties listed here are put in order;
        /// OwnerLoginMaskSearchForReferrerAlso and ReferrerLoginMask are not in the list.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "CreationDate",
                "Faces",
                "UsageIdString",
                "PlayerLoginMask",
                "AffiliateMask",
                "InitiatorLoginMask",
                "PromoTypes",
                "PromotionName",
                "DepositId",
                "Statuses",
                "PromotionGuid"
            };
        }
    }
}
