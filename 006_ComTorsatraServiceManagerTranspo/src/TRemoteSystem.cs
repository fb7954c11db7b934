namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteSystem : TIdentifiableTransportObject
  {
  }
}
