/*
 * Describes one promo bonus given to a player. It links the bonus to its promotion, promo type,
 * bonus setting and reward, and to the deposit currency and payment system involved.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoBonus : TIdentifiableTransportObject
  {
    public TAffiliateInfo affiliateInfo;
    public TAbstractBonusSetting bonusSetting;
    public TGuid bonusType;
    public TGuid[] chosenRandomOptions;
    public string comment;
    /// <summary>
    /// The three dates are nullable, so null means no date was sent, which is different from a
    /// default DateTime.
    /// </summary>
    public System.DateTime? creationDate;
    public TGuid depositCurrency;
    public TGuid depositPaymentSystem;
    public System.DateTime? expirationDate;
    public string face;
    public System.DateTime? lastChangeDate;
    public TTextSource[] lockedBonusSettings;
    /// <summary>
    /// Both arrays may be null or empty, and they sit beside the single bonusSetting field.
    /// </summary>
    public TAbstractBonusSetting[] manualBonusSettings;
    public TPlayer player;
    public TGuid promoType;
    public TGuid promoUsageGuid;
    public TGuid promotionId;
    public TTextSource[] releaseStats;
    public TBonusReward reward;
    public TGuid status;
    public bool unsealedRandom;
    public TInitiator usageInitiator;
  }
}
