/*
 * Records how a player was referred: the date, the initiator's login, the link status, movement
 * info and the promo code name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TReferringInfo : TBaseTransportObject
  {
    public System.DateTime? date;
    public string initiatorLogin;
    public TGuid linkStatus;
    public TMovementInfo movementInfo;
    public string promoCodeName;
  }
}
