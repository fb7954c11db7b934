namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSmsProviderListItem : TIdentifiableTransportObject
  {
  }
}
