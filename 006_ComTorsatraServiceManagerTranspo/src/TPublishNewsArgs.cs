namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPublishNewsArgs : TBaseTransportObject
  {
  }
}
