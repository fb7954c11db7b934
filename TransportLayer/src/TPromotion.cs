/*
 * Full definition of a promotion. It covers who may use it (faces, payment systems, referrers, sex
 * types, trusted flag, users, CP levels, player groups), the deposit conditions, the bonuses it
 * grants, usage limits, its schedule and its localized names. The required core is
 * bonusesSettings, depositCurrency, depositsToPayBonus, names, priority, promotionType,
 * recurrence, schedule and usageNumber; everything else is optional.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "Promotion")]
  public class TPromotion : TIdentifiableTransportObject
  {
    [TOptionalField]
    [TField(name = "allowedFaces", type = FieldType.Xsi)]
    public string[] allowedFaces;

    [TOptionalField]
    [TField(name = "allowedPaymentSystem", type = FieldType.Xsi)]
    public TGuid[] allowedPaymentSystem;

    [TOptionalField]
    [TField(name = "allowedReferrer", type = FieldType.Xsi)]
    public TUser[] allowedReferrer;

    [TOptionalField]
    [TField(name = "allowedSexTypes", type = FieldType.Xsi)]
    public TGuid[] allowedSexTypes;

    /// <summary>
    /// Nullable, so null is a value distinct from false.
    /// </summary>
    [TOptionalField]
    [TField(name = "allowedTrusted", type = FieldType.Xsi)]
    public bool? allowedTrusted;

    [TOptionalField]
    [TField(name = "allowedUser", type = FieldType.Xsi)]
    public TUser[] allowedUser;

    /// <summary>
    /// Typed as TAbstractBonusSetting, so each entry may be any subclass, such as
    /// TTicketBonusSetting, TSpecificTicketBonusSetting, TRandomPrizeBonusSetting or
    /// TUpgradeCpLevelBonusSetting.
    /// </summary>
    [TField(name = "bonusesSettings", type = FieldType.Xsi)]
    public TAbstractBonusSetting[] bonusesSettings;

    [TOptionalField]
    [TField(name = "deferredPayment", type = FieldType.Xsi)]
    public TGuid deferredPayment;

    /// <summary>
    /// A plain int, so when unset it reads 0, the same as an explicit 0.
    /// </summary>
    [TOptionalField]
    [TField(name = "deferredPaymentParameter", type = FieldType.Xsi)]
    public int deferredPaymentParameter;

    [TField(name = "depositCurrency", type = FieldType.Xsi)]
    public TGuid[] depositCurrency;

    [TOptionalField]
    [TField(name = "depositSum", type = FieldType.Xsi)]
    public TCurrencyMoney depositSum;

    [TOptionalField]
    [TField(name = "depositsCountMethod", type = FieldType.Xsi)]
    public TGuid depositsCountMethod;

    [TField(name = "depositsToPayBonus", type = FieldType.Xsi)]
    public string depositsToPayBonus;

    [TOptionalField]
    [TField(name = "descriptions", type = FieldType.Xsi)]
    public TLocalizedString[] descriptions;

    /// <summary>
    /// Lists amounts per currency, unlike depositSum, which holds a single TCurrencyMoney.
    /// </summary>
    [TOptionalField]
    [TField(name = "maxDepositAmount", type = FieldType.Xsi)]
    public TCurrencyMoney[] maxDepositAmount;

    /// <summary>
    /// Nullable longs, so null differs from 0, whereas usageNumber is a plain long that reads 0
    /// until it is set.
    /// </summary>
    [TOptionalField]
    [TField(name = "maxUsageNumber", type = FieldType.Xsi)]
    public long? maxUsageNumber;

    [TOptionalField]
    [TField(name = "maxUsageNumberPerUser", type = FieldType.Xsi)]
    public long? maxUsageNumberPerUser;

    [TOptionalField]
    [TField(name = "minDepositAmount", type = FieldType.Xsi)]
    public TCurrencyMoney[] minDepositAmount;

    [TField(name = "names", type = FieldType.Xsi)]
    public TLocalizedString[] names;

    [TField(name = "priority", type = FieldType.Xsi)]
    public TGuid priority;

    [TField(name = "promotionType", type = FieldType.Xsi)]
    public TGuid promotionType;

    [TField(name = "recurrence", type = FieldType.Xsi)]
    public TGuid recurrence;

    [TOptionalField]
    [TField(name = "requiredCpLevel", type = FieldType.Xsi)]
    public TGuid[] requiredCpLevel;

    [TOptionalField]
    [TField(name = "requiredPlayerGroup", type = FieldType.Xsi)]
    public TGuid[] requiredPlayerGroup;

    /// <summary>
    /// A required TPromotionSchedule, while TPromotionsListItem carries its schedule as a string.
    /// </summary>
    [TField(name = "schedule", type = FieldType.Xsi)]
    public TPromotionSchedule schedule;

    [TField(name = "usageNumber", type = FieldType.Xsi)]
    public long usageNumber;
  }
}
