namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The bonus that a mass bonus mailing gives: the promotional code whose bonuses the players
  /// get, and the comment of the grant.
  /// </summary>
  public class TBonusListParameters : TBaseTransportObject
  {
    public string comment;
    public string promoCode;
  }
}
