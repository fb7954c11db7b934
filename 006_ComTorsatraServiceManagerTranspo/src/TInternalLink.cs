namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TInternalLink : TIdentifiableTransportObject
  {
  }
}
