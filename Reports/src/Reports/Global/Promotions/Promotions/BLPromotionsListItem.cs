/*
 * One row of the promotions list report, built from a TPromotionsListItem and a server. The
 * constructor resolves creator and last changer to user names, type and status to TypesSelector
 * values, and limits and bonuses to text sources. It also combines change date and changer into
 * one value and wraps the successful-usage count with a flag. The row also implements IPromotion,
 * exposing its own type and id.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;

[ClassVersion("1.4")]
internal class BLPromotionsListItem : BLReportBase, IPromotion
{
    protected BLPromotionsListItem() { }

    public BLPromotionsListItem(TPromotionsListItem transport, IServer server) : base(transport, server)
    {
        // Id is the short string form of the row's Guid from the base.
        Id = BLHelper.GuidToShortString(Guid);

        Creator = TLConverter.GetUser(transport.creator, server).Name;
        CreationDate = TLConverterBase.GetDateTime(transport.creationDate);
        // The row resolves its type against "DYID_PROMO_TYPE", a different key from the filter's
        // "SYNTH_PROMO_TYPE".
        PromotionType = TLConverter.GetTypesSelector("DYID_PROMO_TYPE", server, transport.promotionType);
        Name = transport.name;
        Schedule = transport.schedule;
        Status = TLConverter.GetTypesSelector("DYID_PROMOTION_STATUS", server, transport.status);
        Limits = new BLTextSources(transport.limits, server);
        Bonuses = new BLTextSources(transport.bonuses, server);

        var changeDate = TLConverterBase.GetDateTime(transport.lastChangeDate);
        var changer = TLConverter.GetUser(transport.lastChanger, server).Name;
        // Date and changer name are kept together as one column value.
        LastChange = new LastChangeDateReportValue(changeDate, changer);

        var usages = transport.successfulUsages;
        // The flag passed with the count is true only above zero: 5 usages gives true, 0 gives
        // false.
        SuccessfulUsages = new NumericLinkValue(usages, usages > 0);
    }

    [DisplayText("Promotion ID")] [CommonCategory] public string Id { get; }

    [DisplayText("Creator")]
    [CommonCategory]
    public string Creator { get; }

    [DisplayText("Creation date")]
    [DisplayFormatString("g")]
    [CommonCategory]
    public DateTime CreationDate { get; }

    [DisplayText("Promotion type")]
    [CommonCategory]
    public TypesSelector PromotionType { get; }

    [DisplayText("Name")]
    [CommonCategory]
    public string Name { get; }

    [DisplayText("Schedule")]
    [CommonCategory]
    public string Schedule { get; }

    [DisplayText("Status")]
    [CommonCategory]
    public TypesSelector Status { get; }

    [DisplayText("Limits")]
    [CommonCategory]
    public BLTextSources Limits { get; }

    [DisplayText("Bonuses")]
    [CommonCategory]
    public BLTextSources Bonuses { get; }

    /// <summary>
    /// The SUM summary totals this column across rows.
    /// </summary>
    [DisplayText("Successful usages")]
    [ShowLinkButton("PROMOTION_USAGE_NUMBER_LINK")]
    [CommonCategory]
    [Summary(SummaryType.SUM)]
    public NumericLinkValue SuccessfulUsages { get; }

    [DisplayText("Last change")] [CommonCategory] public LastChangeDateReportValue LastChange { get; }

    /// <summary>
    /// The row is the promotion itself, so OpenPromotionAction opens it by its type and id; a
    /// list row carries no deposit currency, payment system or manual bonus settings.
    /// </summary>
    BLBaseGUID IPromotion.PromoTypeId => PromotionType.Selected;

    /// <summary>
    /// The promotion id is the row's own Guid, the value Id shortens.
    /// </summary>
    BLBaseGUID IPromotion.PromotionId => Guid;

    BLBaseGUID IPromotion.DepositCurrency => null;

    BLBaseGUID IPromotion.DepositPaymentSystem => null;

    IReadOnlyList<BLBaseBonusSetting> IPromotion.ManualBonusSettings => null;

    public override string GetCaption() => "Promotions";

    /// <summary>
    /// Names must match the property names exactly, and their order sets the column order.
    /// </summary>
    public override string[] GetOrderProperties()
    {
        return new[]
        {
            "Creator", "CreationDate", "Id", "PromotionType", "Name", "Schedule", "Status", "Limits", "Bonuses",
            "SuccessfulUsages", "LastChange"
        };
    }
}
