namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerLevelName : TIdentifiableTransportObject
  {
  }
}
