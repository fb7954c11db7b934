/*
 * Criteria for promotion usages, derived from TBaseFilter with every field optional. Its fields
 * line up with TPromoUsage: faces against face, promoTypes against promoType, promotionGuid
 * against promotionId, and statuses against status. It also has deposit, affiliate, owner,
 * initiator and referrer criteria.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromotionsUsagesFilter")]
  public class TPromotionsUsagesFilter : TBaseFilter
  {
    [TOptionalField]
    [TField(name = "affiliateIds", type = FieldType.Xsi)]
    public TGuid[] affiliateIds;

    [TOptionalField]
    [TField(name = "affiliateLogin", type = FieldType.Xsi)]
    public String affiliateLogin;

    [TOptionalField]
    [TField(name = "creationDate", type = FieldType.Xsi)]
    public TDateRange creationDate;

    /// <summary>
    /// A single TGuid, unlike the list criteria around it.
    /// </summary>
    [TOptionalField]
    [TField(name = "depositGuid", type = FieldType.Xsi)]
    public TGuid depositGuid;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TOptionalField]
    [TField(name = "initiatorLoginMask", type = FieldType.Xsi)]
    public String initiatorLoginMask;

    /// <summary>
    /// A TPlayerLogin object, while the initiator and referrer criteria are plain String masks.
    /// String and string are the same type.
    /// </summary>
    [TOptionalField]
    [TField(name = "login", type = FieldType.Xsi)]
    public TPlayerLogin login;

    [TOptionalField]
    [TField(name = "ownerGuids", type = FieldType.Xsi)]
    public TGuid[] ownerGuids;

    /// <summary>
    /// A plain bool, so it holds false until it is set.
    /// </summary>
    [TOptionalField]
    [TField(name = "ownerLoginMaskSearchForReferrerAlso", type = FieldType.Xsi)]
    public bool ownerLoginMaskSearchForReferrerAlso;

    [TOptionalField]
    [TField(name = "promoTypes", type = FieldType.Xsi)]
    public TGuid[] promoTypes;

    /// <summary>
    /// Named in the singular but declared as an array, so several promotions can be given.
    /// </summary>
    [TOptionalField]
    [TField(name = "promotionGuid", type = FieldType.Xsi)]
    public TGuid[] promotionGuid;

    [TOptionalField]
    [TField(name = "promotionName", type = FieldType.Xsi)]
    public string promotionName;

    [TOptionalField]
    [TField(name = "referrerLoginMask", type = FieldType.Xsi)]
    public String referrerLoginMask;

    [TOptionalField]
    [TField(name = "statuses", type = FieldType.Xsi)]
    public TGuid[] statuses;

    [TOptionalField]
    [TField(name = "usageGuids", type = FieldType.Xsi)]
    public TGuid[] usageGuids;
  }
}
