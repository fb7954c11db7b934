namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerLoginDevice : TIdentifiableTransportObject
  {
  }
}
