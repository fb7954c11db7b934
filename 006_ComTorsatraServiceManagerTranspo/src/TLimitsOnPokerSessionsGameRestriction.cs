namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TLimitsOnPokerSessionsGameRestriction : TBaseTransportObject
  {
  }
}
