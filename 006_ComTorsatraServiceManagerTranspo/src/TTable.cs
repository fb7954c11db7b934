namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTable : TIdentifiableTransportObject
  {
  }
}
