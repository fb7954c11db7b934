/*
 * Defines a promo code with its name, the bonus settings it grants, its usage limits, its referrer
 * link, its status, and counters for uses and aliases.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoCode : TIdentifiableTransportObject
  {
    public int activeAliases;
    public string aliasPrefix;
    public TAbstractBonusSetting[] bonusesSettings;
    public TPromoCodeLimits limits;
    public string name;
    public TUser referrer;
    public TGuid referrerCampaignId;
    public TGuid status;
    /// <summary>
    /// Held as a long, the same width as the long? maxima in limits.
    /// </summary>
    public long usageNumber;
    public TGuid[] usageType;
    public bool useViaAlias;
    public int usedAliases;
  }
}
