/*
 * Filter for the promotions bonus history report. It holds criteria the user can edit and turns
 * them into a TPromotionsBonusHistoryFilter in GetTransport. Most criteria are fields behind
 * properties. The bonus id and the player, agent and affiliate id lists are fields marked
 * NonSerialized. Code can set the bonus id directly with SetBonusId or through its short string
 * form. GetOrderProperties sets the order in which the criteria are shown.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory
{
    /// <summary>
    /// Filter for promotions bonus history report.
    /// </summary>
    [Serializable]
    [ClassVersion("1.5")]
    [Paging]
    class BLPromotionsBonusHistoryFilter : BLReportBaseFilter
    {
        #region Properties

        [NonSerialized]
        BLBaseGUID bonusId;

        /// <summary>
        /// Gets and sets bonus id.
        /// </summary>
        [FilterCategory]
        [DisplayText("Bonus ID")]
        [EditMaskString(EditMaskKeys.LongDisplayTextHexStyle)]
        public string BonusIdString
        {
            // The getter returns the GUID in short form. The setter builds a BLBaseGUID straight
            // from the typed text, and a null value clears the bonus id.
            get { return BLHelper.GuidToShortString(bonusId); }
            set { bonusId = (value != null) ? new BLBaseGUID(value) : null; }
        }

        [FilterCategory]
        [DisplayText("Creation date period")]
        public BLDateTimeRange CreationDate 
        { 
            get { return creationDate; }
            set { creationDate = value; }
        }

        [FilterCategory]
        [DisplayText("Reward type")]
        public ListSelector BonusTypes
        {
            get { return bonusTypes; }
            set { bonusTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Faces
        {
            get { return faces; }
            set { faces = value; }
        }

        /// <summary>
        /// Nothing in this class assigns these lists. GetTransport sends them as they are, which
        /// may include null values.
        /// </summary>
        [NonSerialized]
        protected BLGUIDList playerIds;
        [NonSerialized]
        protected BLGUIDList agentIds;
        [NonSerialized]
        protected BLGUIDList affiliateIds;
        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.Logins)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLoginMask
        {
            get { return playerLoginMask; }
            set { playerLoginMask = value; }
        }

        private string affiliateMask;
        [FilterCategory]
        [DisplayText("Affiliate")]
        [Feature(FeatureOperator.OR, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        [EditMaskString(EditMaskKeys.Logins1)]
        public string AffiliateMask
        {
            get { return affiliateMask; }
            set { affiliateMask = value; }
        }

        [FilterCategory]
        [DisplayText("Promotion type")]
        public ListSelector PromoTypes
        {
            get { return promoTypes; }
            set { promoTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Operation type")]
        public ListSelector RecordTypes
        {
            get { return recordTypes; }
            set { recordTypes = value; }
        }
        #endregion //Properties

        #region Fields
        /// <summary>
        /// Each DictionarySelector key names the dictionary its selector offers.
        /// BLPromoBonusHistoryRecord uses the same keys to turn row values into text.
        /// </summary>
        [DictionarySelector("DYID_PROMO_BONUS_TYPE", true)]
        ListSelector bonusTypes;
        BLDateTimeRange creationDate;
        FaceFilter faces;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        UploadFilterData<string> playerLoginMask;
        [DictionarySelector("DYID_PROMO_TYPE", true)]
        ListSelector promoTypes;
        [DictionarySelector("DYID_PROMO_BONUS_HISTORY_TYPE", false)]
        ListSelector recordTypes;
        #endregion

        #region Constructors

        protected BLPromotionsBonusHistoryFilter(IServer server) : base(server) { }

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        protected BLPromotionsBonusHistoryFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        protected BLPromotionsBonusHistoryFilter() { }

        #endregion //Constructors

        #region Methods
        /// <summary>
        /// Builds a new transport on each call. TLConverter turns the bonus id, the selectors, the
        /// face filter and the id lists into arrays, and the date range and affiliate text into
        /// their transport forms. InitFilter from the base class receives the transport only after
        /// all of this filter's fields are set.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TPromotionsBonusHistoryFilter();
            // The single bonus id is sent as an array, because the transport field holds a list of
            // bonus GUIDs.
            transport.bonusGuids = TLConverter.PrepareGUIDArray(bonusId);
            transport.creationDate = TLConverter.PrepareDateRange(creationDate, false);
            transport.bonusTypes = TLConverter.PrepareGUIDArray(bonusTypes);
            transport.faces = TLConverter.PrepareNetworkNamesArray(faces);
            transport.playerIds = TLConverter.PrepareGUIDArray(playerIds);
            transport.agentIds = TLConverter.PrepareGUIDArray(agentIds);
            transport.affiliateIds = TLConverter.PrepareGUIDArray(affiliateIds);
            transport.promoTypes = TLConverter.PrepareGUIDArray(promoTypes);
            transport.recordTypes = TLConverter.PrepareGUIDArray(recordTypes);
            // The affiliate criterion is sent as the typed login text, separately from the
            // affiliate and agent id arrays.
            transport.affiliateLogin = TLConverter.PrepareString(affiliateMask);
            // A new TPlayerLogin is created first because SetUploadFilterData fills the object it
            // is given rather than returning one.
            transport.playerLogin = new TPlayerLogin();
            SetUploadFilterData(PlayerLoginMask, transport.playerLogin);
            
            InitFilter(transport);
            return transport;
        }

        public override string[] GetOrderProperties()
        {
            // The names must match the property names above, because they are plain strings.
            return new string[] {   "CreationDate", 
                                    "Faces", 
                                    "BonusIdString", 
                                    "PlayerLoginMask", 
                                    "AffiliateMask", 
                                    "PromoTypes", 
                                    "BonusTypes",
                                    "RecordTypes" };
        }

        /// <summary>
        /// Sets the GUID directly and skips the string parsing that the BonusIdString setter
        /// performs.
        /// </summary>
        public void SetBonusId(BLBaseGUID bonusId)
        {
            this.bonusId = bonusId;
        }
        #endregion //Methods
    }
}
