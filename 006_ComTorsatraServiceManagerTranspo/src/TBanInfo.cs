namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBanInfo : TBaseTransportObject
  {
  }
}
