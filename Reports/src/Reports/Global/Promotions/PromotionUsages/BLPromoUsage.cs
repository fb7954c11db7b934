/*
 * Turns one promotion usage from the server into a report row. The promo type and status are each
 * kept twice: as a raw GUID for code that compares ids, and as a selector built from a server
 * dictionary for display. The player is kept whole, but only the login is shown.
 * GetOrderProperties fixes the column order.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    using System;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
    using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
    using Com.Torsatra.ServiceManager.TransportLayer;

    /// <summary>
    /// One use of a promotion by a player: which promotion and type, its status, and when it
    /// started and ended.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLPromoUsage : BLReportBase
    {
        public BLPromoUsage(TPromoUsage usage, IServer server)
            : base(usage, server)
        {
            PromotionName = usage.promotionName;
            // A missing type or status leaves its id null. The selector is still built from the
            // same, possibly null, value.
            PromoTypeId = usage.promoType?.GetBaseGUID();
            StatusId = usage.status?.GetBaseGUID();
            PromoType = TLConverter.GetTypesSelector("DYID_PROMO_TYPE", server, usage.promoType);
            Status = TLConverter.GetTypesSelector("DYID_PROMO_USAGE_STATUS", server, usage.status);
            // With no player in the usage, Player and therefore PlayerLogin stay null.
            Player = usage.player == null ? null : new BLPublicPlayerInfo(usage.player, server);
            CreationDate = usage.creationDate;
            FinishDate = usage.finishDate;
            Comment = usage.comment;
        }

        [CommonCategory]
        [DisplayText("Promotion")]
        public string PromotionName { get; }

        [CommonCategory]
        [DisplayText("Promo type")]
        public TypesSelector PromoType { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }

        /// <summary>
        /// Shows only the login from Player, or null when the usage has no player.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerLogin => Player?.Login;

        [CommonCategory]
        [DisplayText("Creation date")]
        public DateTime? CreationDate { get; }

        [CommonCategory]
        [DisplayText("Finish date")]
        public DateTime? FinishDate { get; }

        [CommonCategory]
        [DisplayText("Comment")]
        public string Comment { get; }

        /// <summary>
        /// This id and the next two properties have no display attributes and are left out of the
        /// column order, so they carry data without becoming columns.
        /// </summary>
        public BLBaseGUID PromoTypeId { get; }

        public BLBaseGUID StatusId { get; }

        public BLPublicPlayerInfo Player { get; }

        public override string GetCaption()
        {
            return "Promotion usage";
        }

        public override string[] GetOrderProperties()
        {
            // Fixes the column order. A displayed property left out of this list would not take
            // its place among the ordered columns.
            return new[] { nameof(PromotionName), nameof(PromoType), nameof(Status), nameof(PlayerLogin), nameof(CreationDate), nameof(FinishDate), nameof(Comment) };
        }
    }
}
