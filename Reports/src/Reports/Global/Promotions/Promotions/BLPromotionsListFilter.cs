/*
 * Filter for the promotions list report, holding a creator login mask, a promotion name, and three
 * dictionary-backed selectors for priority, type and status. Each value sits in a private field
 * behind an attributed property that defines its label and edit mask. GetTransport copies the
 * fields through TLConverter into a TPromotionsListFilter and hands it to the base InitFilter.
 * GetOrderProperties fixes the order in which the properties are listed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;

[Serializable]
[Paging]
[ClassVersion("1.1")]
internal class BLPromotionsListFilter : BLReportBaseFilter
{
    private string creatorLoginMask;

    [DictionarySelector("DYID_PROMOTION_PRIORITY", true)]
    private ListSelector priority;

    private string promotionName;

    [DictionarySelector("SYNTH_PROMO_TYPE", true)]
    private ListSelector promotionTypes;

    [DictionarySelector("DYID_PROMOTION_STATUS", true)]
    private ListSelector status;

    protected BLPromotionsListFilter() { }

    protected BLPromotionsListFilter(IServer server) : base(server) { }

    /// <summary>
    /// Used when a serialized filter is restored; all of the work goes to the base constructor.
    /// </summary>
    protected BLPromotionsListFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

    [FilterCategory]
    [DisplayText("Creator")]
    [EditMaskString(EditMaskKeys.LOGIN)]
    public string CreatorLoginMask
    {
        get => creatorLoginMask;
        set => creatorLoginMask = value;
    }

    [FilterCategory]
    [DisplayText("Priority")]
    public ListSelector Priority
    {
        get => priority;
        set => priority = value;
    }

    [FilterCategory]
    [DisplayText("Promotion name")]
    [EditMaskString(EditMaskKeys.NAME)]
    public string PromotionName
    {
        get => promotionName;
        set => promotionName = value;
    }

    [FilterCategory]
    [DisplayText("Promotion type")]
    public ListSelector PromotionTypes
    {
        get => promotionTypes;
        set => promotionTypes = value;
    }

    [FilterCategory]
    [DisplayText("Status")]
    public ListSelector Status
    {
        get => status;
        set => status = value;
    }

    /// <summary>
    /// The string and selector fields are converted first, and the filled transport is then passed
    /// to InitFilter before being returned.
    /// </summary>
    public override object GetTransport()
    {
        var tran = new TPromotionsListFilter
        {
            creatorLoginMask = TLConverter.PrepareString(creatorLoginMask),
            priority = TLConverter.PrepareGUIDArray(priority),
            promotionName = TLConverter.PrepareString(promotionName),
            promotionTypes = TLConverter.PrepareGUIDArray(promotionTypes),
            status = TLConverter.PrepareGUIDArray(status)
        };

        InitFilter(tran);

        return tran;
    }

    /// <summary>
    /// Entries are property names as plain strings, in an order differing from declaration order,
    /// so renaming a property means updating this list.
    /// </summary>
    public override string[] GetOrderProperties()
    {
        List<string> list = new()
        {
            "CreatorLoginMask",
            "PromotionTypes",
            "PromotionName",
            "Status",
            "Priority"
        };

        return list.ToArray();
    }
}
