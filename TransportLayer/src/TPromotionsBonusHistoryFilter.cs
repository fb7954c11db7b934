/*
 * Criteria for promotion bonus history, derived from TBaseFilter rather than TReportFilter, with
 * every field optional. It shares most of its fields with TPromotionsBonusRewardsFilter and adds
 * bonus types, initiator guids, an initiator login mask and record types.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromotionsBonusHistoryFilter")]
  public class TPromotionsBonusHistoryFilter : TBaseFilter
  {
    [TOptionalField]
    [TField(name = "affiliateIds", type = FieldType.Xsi)]
    public TGuid[] affiliateIds;

    /// <summary>
    /// String and string name the same System.String type, so the mixed spelling in this class
    /// changes nothing.
    /// </summary>
    [TOptionalField]
    [TField(name = "affiliateLogin", type = FieldType.Xsi)]
    public String affiliateLogin;

    [TOptionalField]
    [TField(name = "agentIds", type = FieldType.Xsi)]
    public TGuid[] agentIds;

    [TOptionalField]
    [TField(name = "bonusGuids", type = FieldType.Xsi)]
    public TGuid[] bonusGuids;

    [TOptionalField]
    [TField(name = "bonusTypes", type = FieldType.Xsi)]
    public TGuid[] bonusTypes;

    /// <summary>
    /// A TDateRange reference, so as an optional field it may be null.
    /// </summary>
    [TOptionalField]
    [TField(name = "creationDate", type = FieldType.Xsi)]
    public TDateRange creationDate;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TOptionalField]
    [TField(name = "initiatorGuids", type = FieldType.Xsi)]
    public TGuid[] initiatorGuids;

    [TOptionalField]
    [TField(name = "initiatorLoginMask", type = FieldType.Xsi)]
    public String initiatorLoginMask;

    [TOptionalField]
    [TField(name = "playerIds", type = FieldType.Xsi)]
    public TGuid[] playerIds;

    /// <summary>
    /// A TPlayerLogin object rather than a plain string mask, unlike affiliateLogin and
    /// initiatorLoginMask.
    /// </summary>
    [TOptionalField]
    [TField(name = "playerLogin", type = FieldType.Xsi)]
    public TPlayerLogin playerLogin;

    [TOptionalField]
    [TField(name = "promoTypes", type = FieldType.Xsi)]
    public TGuid[] promoTypes;

    [TOptionalField]
    [TField(name = "recordTypes", type = FieldType.Xsi)]
    public TGuid[] recordTypes;
  }
}
