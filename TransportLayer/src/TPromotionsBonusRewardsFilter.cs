/*
 * Criteria for promotion bonus rewards, derived from TBaseFilter with every field optional. Beside
 * the fields it shares with TPromotionsBonusHistoryFilter, it adds promo bonus types, a reward
 * name, statuses and usage guids.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromotionsBonusRewardsFilter")]
  public class TPromotionsBonusRewardsFilter : TBaseFilter
  {
    /// <summary>
    /// Arrays start as null on a new instance. Null and empty are distinct values, and the class
    /// does not choose between them.
    /// </summary>
    [TOptionalField]
    [TField(name = "affiliateIds", type = FieldType.Xsi)]
    public TGuid[] affiliateIds;

    /// <summary>
    /// Declared with String, which is the same type as string.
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
    [TField(name = "creationDate", type = FieldType.Xsi)]
    public TDateRange creationDate;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TOptionalField]
    [TField(name = "playerIds", type = FieldType.Xsi)]
    public TGuid[] playerIds;

    /// <summary>
    /// A TPlayerLogin object, not a plain string like affiliateLogin and rewardName.
    /// </summary>
    [TOptionalField]
    [TField(name = "playerLogin", type = FieldType.Xsi)]
    public TPlayerLogin playerLogin;

    [TOptionalField]
    [TField(name = "promoBonusTypes", type = FieldType.Xsi)]
    public TGuid[] promoBonusTypes;

    [TOptionalField]
    [TField(name = "promoTypes", type = FieldType.Xsi)]
    public TGuid[] promoTypes;

    [TOptionalField]
    [TField(name = "rewardName", type = FieldType.Xsi)]
    public string rewardName;

    [TOptionalField]
    [TField(name = "statuses", type = FieldType.Xsi)]
    public TGuid[] statuses;

    [TOptionalField]
    [TField(name = "usageGuids", type = FieldType.Xsi)]
    public TGuid[] usageGuids;
  }
}
