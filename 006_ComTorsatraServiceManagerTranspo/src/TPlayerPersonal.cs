namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerPersonal : TIdentifiableTransportObject
  {
  }
}
