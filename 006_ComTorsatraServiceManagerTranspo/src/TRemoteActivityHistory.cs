namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteActivityHistory : TIdentifiableTransportObject
  {
  }
}
