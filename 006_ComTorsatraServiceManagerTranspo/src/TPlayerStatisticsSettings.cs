namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerStatisticsSettings : TBaseTransportObject
  {
  }
}
