namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteSystemItem : TIdentifiableTransportObject
  {
  }
}
