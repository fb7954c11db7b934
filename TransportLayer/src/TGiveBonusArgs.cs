/*
 * Arguments that grant a set of bonus settings to the listed players, with a comment, an email
 * template id and a promo code.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGiveBonusArgs : TBaseTransportObject
  {
    public TAbstractBonusSetting[] bonusesSettings;
    public string comment;
    public TGuid emailTemplate;
    public TGuid[] playersGuids;
    public string promoCode;
  }
}
