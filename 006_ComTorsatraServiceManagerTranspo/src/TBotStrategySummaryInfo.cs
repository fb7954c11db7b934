namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotStrategySummaryInfo : TIdentifiableTransportObject
  {
    public string strategyName;
    public TGuid strategyType;
  }
}
