namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TNews : TIdentifiableTransportObject
  {
  }
}
