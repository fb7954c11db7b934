namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayer : TIdentifiableTransportObject
  {
  }
}
