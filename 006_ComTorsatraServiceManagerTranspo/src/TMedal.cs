namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMedal : TIdentifiableTransportObject
  {
  }
}
