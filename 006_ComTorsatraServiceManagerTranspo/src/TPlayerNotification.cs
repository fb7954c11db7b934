namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerNotification : TIdentifiableTransportObject
  {
  }
}
