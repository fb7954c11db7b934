namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteActivitySource : TBaseTransportObject
  {
  }
}
