/*
 * Records one entry in a promo bonus's history and points back to the bonus through bonusId. It
 * repeats most of TPromoBonus's fields as they stood on that date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoBonusHistoryRecord : TIdentifiableTransportObject
  {
    public TAffiliateInfo affiliateInfo;
    /// <summary>
    /// Nothing in this type stops several records from sharing one bonusId.
    /// </summary>
    public TGuid bonusId;
    public TAbstractBonusSetting bonusSetting;
    public TGuid bonusType;
    public TGuid[] chosenRandomOptions;
    public string comment;
    /// <summary>
    /// A single nullable timestamp takes the place of TPromoBonus's separate creation, change and
    /// expiration dates.
    /// </summary>
    public System.DateTime? date;
    public TGuid depositCurrency;
    public TGuid depositPaymentSystem;
    public string face;
    public TInitiator initiator;
    public TAbstractBonusSetting[] manualBonusSettings;
    public TPlayer player;
    public TGuid promoType;
    public TGuid promotionId;
    public TGuid recordType;
    public TBonusReward reward;
  }
}
