/*
 * One row of the promotions bonus history report, built from a TPromoBonusHistoryRecord transport.
 * The constructor turns transport GUIDs into display text through dictionary lookups, builds
 * explorer links for the player and the affiliate, and converts the reward and the bonus settings.
 * Besides the displayed columns, the row keeps raw ids and settings through IPromotion, so the
 * open-promotion action can work from a selected row. GetOrderProperties sets the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using BLPlayer = Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.BLPlayer;
using RandomPrize = Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using UserHelper = Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UserHelper;
using ReportsCommon = Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory
{
    /// <summary>
    /// Report data item class for promotions bonus history.
    /// </summary>
    [ClassVersion("1.9")]
    class BLPromoBonusHistoryRecord : Base.BLReportBase, IPromotion
    {
        #region Properties
        [CommonCategory]
        [DisplayText("Bonus ID")]
        public string BonusId { get; }

        [CommonCategory]
        [DisplayText("Reward type")]
        public string BonusType { get; }

        [CommonCategory]
        [DisplayText("Comment")]
        public string Comment { get; }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        public string Initiator { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        public int? ShortId { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public ReportsCommon.ExplorerLink.PlayerExplorerLink Player { get; }

        [CommonCategory]
        [DisplayText("Affiliate")]
        [Feature(FeatureOperator.OR, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        [ShowLinkButton]
        public ReportsCommon.ExplorerLink.ExplorerLink Affiliate { get; }

        [CommonCategory]
        [DisplayText("Promotion type")]
        public string PromoType { get; }

        [CommonCategory]
        [DisplayText("Operation type")]
        public string RecordType { get; }

        [CommonCategory]
        [DisplayText("Reward")]
        public BLBonusReward Reward { get; }

        /// <summary>
        /// These members have no category or display attributes. They hold raw values for
        /// IPromotion users such as OpenPromotionAction, which chooses what to open from
        /// PromoTypeId.
        /// </summary>
        public BLBaseGUID PromoTypeId { get; }
        public BLBaseGUID PromotionId { get; }
        public BLBaseGUID DepositCurrency { get; }
        public BLBaseGUID DepositPaymentSystem { get; }
        public System.Collections.Generic.IReadOnlyList<BLBaseBonusSetting> ManualBonusSettings { get; }
        public BLBaseBonusSetting BonusSetting { get; }
        public BLBaseGUID RecordTypeId { get; }
        #endregion

        #region Constructors
        /// <summary>
        /// Protected constructor. 
        /// </summary>
        /// <param name="transport">Transport object.</param>
        /// <param name="server">Server object.</param>
        protected BLPromoBonusHistoryRecord(TPromoBonusHistoryRecord transport, IServer server)
            : base(transport, server)
        {
            // The bonus GUID is shown in short form, the same form that the filter's BonusIdString
            // returns.
            var bonusIdGuid = TLConverterBase.GetBaseGUID(transport.bonusId);
            BonusId = BLHelper.GuidToShortString(bonusIdGuid);
            // Reward type, promotion type and operation type are each turned into text through
            // their own dictionary key. The filter's DictionarySelector attributes use the same
            // three keys.
            BonusType = ReportsCommon.TLConverter.GetDictionaryValueByKey("DYID_PROMO_BONUS_TYPE", transport.bonusType, server);

            Comment = StringUtils.ReplaceEndsOfLines(transport.comment);
            Date = TLConverterBase.GetDateTime(transport.date);
            Face = transport.face;
            var initiatorBl = ReportsCommon.TLConverter.GetInitiator(transport.initiator);
            Initiator = UserHelper.GetLoginOrSystem(initiatorBl);

            var player = ReportsCommon.TLConverter.GetPlayer(transport.player, server);
            // ShortId is read from the converted player before it is wrapped in the link, so the
            // column and the link come from the same object.
            ShortId = player.ShortId;
            Player = new ReportsCommon.ExplorerLink.PlayerExplorerLink(player);

            PromoType = ReportsCommon.TLConverter.GetDictionaryValueByKey("DYID_PROMO_TYPE", transport.promoType, server);

            // The operation type is kept twice: RecordTypeId holds the raw GUID and RecordType
            // holds its dictionary text.
            RecordTypeId = TLConverterBase.GetBaseGUID(transport.recordType);
            RecordType = ReportsCommon.TLConverter.GetDictionaryValueByKey("DYID_PROMO_BONUS_HISTORY_TYPE", transport.recordType, server);
            Reward = BonusRewardTransportConverter.GetBonusReward(transport.reward, server);

            // Affiliate stays null when the transport has no affiliate info. It also stays null
            // when the user type is neither Agent nor Webmaster, because only those two types get
            // a link.
            if (transport.affiliateInfo != null)
            {
                string affiliateLogin = ReportsCommon.TLConverter.PrepareString(transport.affiliateInfo.login);
                var userType = TLConverterBase.GetBaseGUID(transport.affiliateInfo.userType);
                var userId = new BLGUID(transport.affiliateInfo.userId, server);

                // Agents and webmasters share the same id and login here but get different link
                // classes.
                if (userType.Equals(Constants.UserTypes.Agent))
                {
                    Affiliate = new ReportsCommon.ExplorerLink.AgentExplorerLink(userId, affiliateLogin);
                }
                else if (userType.Equals(Constants.UserTypes.Webmaster))
                {
                    Affiliate = new ReportsCommon.ExplorerLink.AffiliateExplorerLink(userId, affiliateLogin);
                }
            }

            // PromoTypeId comes from the same transport field as the PromoType text, so the shown
            // type and the type used by the open-promotion action always agree.
            PromoTypeId = TLConverterBase.GetBaseGUID(transport.promoType);
            PromotionId = TLConverterBase.GetBaseGUID(transport.promotionId);
            DepositCurrency = TLConverterBase.GetBaseGUID(transport.depositCurrency);
            DepositPaymentSystem = TLConverterBase.GetBaseGUID(transport.depositPaymentSystem);
            ManualBonusSettings = BonusSettingsTransportConverter.GetSettings(transport.manualBonusSettings, server);
            BonusSetting = BonusSettingsTransportConverter.GetSetting(transport.bonusSetting, server);

            // Only a random prize setting uses the transport's chosenRandomOptions. For every
            // other setting type that field is ignored.
            if (BonusSetting is BLRandomPrizeBonusSetting prizeSetting)
            {
                prizeSetting.ChooseOptions(transport.chosenRandomOptions);
            }
        }

        /// <summary>
        /// Protected constructor.
        /// </summary>
        protected BLPromoBonusHistoryRecord() { }
        #endregion //Constructors

        #region Methods
        public override string GetCaption()
        {
            return "Bonus History";
        }

        /// <summary>
        /// Column order. Each name must match a property above, because a misspelled string is not
        /// caught at compile time.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Face",
                "Initiator",
                "Date",
                "BonusId",
                "ShortId",
                "Player",
                "Affiliate",
                "PromoType",
                "BonusType",
                "Reward",
                "RecordType",
                "Comment"
            };
        }
        #endregion //Methods
    }
}
