/*
 * Holds the limits on using a promo code. These cover allowed faces and payment systems, expiry,
 * total, per-user and per-period usage caps, minimum deposit per currency, and player filters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoCodeLimits : TIdentifiableTransportObject
  {
    public string[] allowedFaces;
    public TGuid[] allowedPaymentSystem;
    public System.DateTime? expirationDate;
    /// <summary>
    /// The caps are nullable, so null means no value was sent, which is different from an explicit
    /// 0.
    /// </summary>
    public long? maxUsageNumber;
    public long? maxUsageNumberPerUser;
    public long? maxUsagesPerPeriod;
    public long? maxUsagesPerUserPerPeriod;
    public TCurrencyMoney[] minDepositAmount;
    public TPromoCodeLimitsOldPlayersFilter oldPlayersFilter;
    public TGuid playersFilterId;
    /// <summary>
    /// The unit counts are plain int and read 0 when unset, unlike the nullable caps they pair
    /// with.
    /// </summary>
    public int usagesPerUserPeriodUnitCount;
    public TGuid usagesPerUserPeriodUnitType;
    public int usagesPeriodUnitCount;
    public TGuid usagesPeriodUnitType;
  }
}
