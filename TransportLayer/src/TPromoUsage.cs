/*
 * Records one use of a promotion by a player: which promotion and type it belongs to, its status,
 * the deposit involved, who initiated, referred or verified it, and the bonuses concerned. Only
 * promoType, promotionId, promotionName and status are required; every other field is optional.
 * TPromotionsUsagesFilter selects these records.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "PromoUsage")]
  public class TPromoUsage : TIdentifiableTransportObject
  {
    [TOptionalField]
    [TField(name = "additionalInfo", type = FieldType.Xsi)]
    public string additionalInfo;

    [TOptionalField]
    [TField(name = "affiliateInfo", type = FieldType.Xsi)]
    public TAffiliateInfo affiliateInfo;

    /// <summary>
    /// Typed as TPromoUsageBonusRewards, which declares no fields of its own. A
    /// TPromoUsageBonusRewardsList instance carries the reward list.
    /// </summary>
    [TOptionalField]
    [TField(name = "bonuses", type = FieldType.Xsi)]
    public TPromoUsageBonusRewards bonuses;

    [TOptionalField]
    [TField(name = "comment", type = FieldType.Xsi)]
    public string comment;

    /// <summary>
    /// The dates are nullable, so an unset creation or finish date is null rather than a default
    /// DateTime.
    /// </summary>
    [TOptionalField]
    [TField(name = "creationDate", type = FieldType.Xsi)]
    public DateTime? creationDate;

    [TOptionalField]
    [TField(name = "depositCurrency", type = FieldType.Xsi)]
    public TGuid depositCurrency;

    [TOptionalField]
    [TField(name = "depositGuid", type = FieldType.Xsi)]
    public TGuid depositGuid;

    [TOptionalField]
    [TField(name = "depositPaymentSystem", type = FieldType.Xsi)]
    public TGuid depositPaymentSystem;

    /// <summary>
    /// A single face string, while TPromotionsUsagesFilter filters on an array of faces.
    /// </summary>
    [TOptionalField]
    [TField(name = "face", type = FieldType.Xsi)]
    public string face;

    [TOptionalField]
    [TField(name = "finishDate", type = FieldType.Xsi)]
    public DateTime? finishDate;

    [TOptionalField]
    [TField(name = "initiator", type = FieldType.Xsi)]
    public TInitiator initiator;

    /// <summary>
    /// Typed as TAbstractBonusSetting, so each entry may be any subclass, such as
    /// TTicketBonusSetting or TRandomPrizeBonusSetting.
    /// </summary>
    [TOptionalField]
    [TField(name = "manualBonusSettings", type = FieldType.Xsi)]
    public TAbstractBonusSetting[] manualBonusSettings;

    [TOptionalField]
    [TField(name = "player", type = FieldType.Xsi)]
    public TPublicPlayerInfo player;

    [TOptionalField]
    [TField(name = "promoCodeAlias", type = FieldType.Xsi)]
    public string promoCodeAlias;

    [TOptionalField]
    [TField(name = "promoSettings", type = FieldType.Xsi)]
    public TTextSource[] promoSettings;

    [TField(name = "promoType", type = FieldType.Xsi)]
    public TGuid promoType;

    [TField(name = "promotionId", type = FieldType.Xsi)]
    public TGuid promotionId;

    [TField(name = "promotionName", type = FieldType.Xsi)]
    public string promotionName;

    [TOptionalField]
    [TField(name = "referrer", type = FieldType.Xsi)]
    public TPublicUserInfo referrer;

    [TField(name = "status", type = FieldType.Xsi)]
    public TGuid status;

    [TOptionalField]
    [TField(name = "verifier", type = FieldType.Xsi)]
    public string verifier;
  }
}
