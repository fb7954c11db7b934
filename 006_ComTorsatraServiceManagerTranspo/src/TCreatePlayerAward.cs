namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCreatePlayerAward : TIdentifiableTransportObject
  {
  }
}
