/*
 * Builds one row of the game bonus report from a transport object. The constructor converts
 * amounts into Money in the bonus's wallet and looks up the status and promotion type GUIDs in
 * server dictionaries for their display text. The remaining and in-play cell depends on whether
 * the bonus is active. Properties without DisplayText keep raw ids and values next to the shown
 * columns, and GetOrderProperties sets the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    [ClassVersion("1.3")]
    internal class BLGameBonus : BLReportBase
    {
        #region Fields

        #endregion

        #region Properties

        [DisplayText("Short ID")]
        public int? ShortId { get; }

        [DisplayText("Player")]
        [ShowLinkButton(true)]
        public LinkValue PlayerLogin { get; }

        [DisplayText("Face")]
        public string Face { get; }

        [DisplayText("Source")]
        [ShowLinkButton("PROMOTION_USAGES_LINK")]
        public LinkValue Source { get; }

        [DisplayText("Game bonus id")]
        public string GameBonusIdString { get; }

        [DisplayText("Status")]
        public string StatusString { get; }

        [DisplayText("Description")]
        [MemoString]
        public string Description { get; }

        [DisplayText("Settings")]
        [MemoString]
        public BLTextSources Parameters { get; }

        [DisplayText("Initial amount")]
        public Money InitialAmount { get; }

        /// <summary>
        /// Holds a pair of amounts that the constructor chooses by status.
        /// </summary>
        [DisplayText("Remaining (In play)")]
        public GameBonusAmount GameBonusAmount { get; }

        [DisplayText("Creation date")]
        [DisplayFormatString("G")]
        public DateTime? CreationDate { get; }

        [DisplayText("Last status change")]
        [DisplayFormatString("G")]
        public DateTime LastChange { get; }

        [DisplayText("Release stats")]
        [Feature(FeatureKeys.GAME_BONUS_RECOVERING)]
        [MemoString]
        public BLTextSources ReleaseStats { get; }

        /// <summary>
        /// This and the properties below carry no display attributes and are absent from
        /// GetOrderProperties; they keep raw data from the transport.
        /// </summary>
        public BLBaseGUID PromoUsageId { get; }

        public BLBaseGUID Status { get; }

        public Money CurrentAmount { get; }

        public BLBaseGUID AccessRuleId { get; }

        public string LastChangeComment { get; }
        #endregion

        #region Methods


        public override string GetCaption()
        {
            return "Game bonus";
        }

        /// <see cref="BLArgBase.UserReportNameList"/>
        public override string[] GetOrderProperties()
        {
            // Lists only the displayed properties, grouped as identity, player, amounts, settings
            // and status.
            return new string[]
            {
                "Face",
                "GameBonusIdString",
                "CreationDate",
                "Source",

                "ShortId",
                "PlayerLogin",

                "InitialAmount",
                "GameBonusAmount",

                "Parameters",
                "ReleaseStats",

                "Description",
                "StatusString",
                "LastChange",
            };
        }

        public BLGameBonus(TGameBonus transport, IServer server) : base(transport, server)
        {
            // Settings and release stats are both wrapped as text sources built with the server.
            Parameters = new BLTextSources(transport.bonusSettings, server);

            Description = transport.description;
            AccessRuleId = TLConverterBase.GetBaseGUID(transport.accessRuleId);
            Face = transport.face;
            CreationDate = TLConverterBase.GetDateTimeNullable(transport.creationDate);

            // One wallet GUID serves every amount in this row, so they all share a currency.
            var walletGuid = TLConverterBase.GetBaseGUID(transport.wallet);
            InitialAmount = new Money(TLConverter.GetDecimal(transport.initialAmount), walletGuid);
            CurrentAmount = new Money(TLConverter.GetDecimal(transport.currentAmount), walletGuid);

            LastChange = TLConverterBase.GetDateTime(transport.lastChangeDate);
            LastChangeComment = transport.lastChangeComment;

            Status = TLConverterBase.GetBaseGUID(transport.status);
            var status = ServerDictionaries.GetDictionary("DYID_GAME_BONUS_STATUS");
            // The dictionary is indexed by the status GUID, and the shown text is whatever the
            // server dictionary holds for it.
            StatusString = status[Status];

            var amountInPlay = new Money(TLConverter.GetDecimal(transport.inPlayAmount), walletGuid);
            var utilized = new Money(TLConverter.GetDecimal(transport.utilizedAmount), walletGuid);
            // An active bonus pairs its current amount with the in-play amount; any other status
            // uses the utilized amount instead. For example, a finished bonus with 40 utilized and
            // 0 in play shows 40 and 0.
            GameBonusAmount = Status.Equals(Constants.GameBonusStatuses.Active) ?
                    new GameBonusAmount(CurrentAmount, amountInPlay) :
                    new GameBonusAmount(utilized, amountInPlay);

            var promotionTypeId = TLConverterBase.GetBaseGUID(transport.promoType);
            var promotionType = ServerDictionaries.GetDictionary("DYID_PROMO_TYPE");
            // The link text is the promotion type name from the dictionary, while the promotion
            // usage GUID is kept separately in PromoUsageId.
            Source = new LinkValue(promotionType[promotionTypeId], true);

            PromoUsageId = TLConverterBase.GetBaseGUID(transport.promoUsageGuid);
            // Guid is inherited and read in the constructor body, which runs after the base
            // constructor.
            GameBonusIdString = Guid.ToShortString();

            // The player is built once here and supplies both the short id and the link.
            var tPlayer = new BLPlayer(transport.player, server);
            ShortId = tPlayer.ShortId;
            PlayerLogin = new PlayerExplorerLink(tPlayer);
            ReleaseStats = new BLTextSources(transport.releaseStats, server);
        }

        protected BLGameBonus() { }
        #endregion
    }
}
