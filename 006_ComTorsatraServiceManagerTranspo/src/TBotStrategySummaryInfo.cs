namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotStrategySummaryInfo : TBaseTransportObject
  {
  }
}
