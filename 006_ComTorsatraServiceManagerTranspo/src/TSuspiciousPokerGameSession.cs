namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSuspiciousPokerGameSession : TIdentifiableTransportObject
  {
  }
}
