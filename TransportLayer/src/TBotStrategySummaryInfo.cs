/*
 * Summarizes a bot strategy by name, with a TGuid status and strategy type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotStrategySummaryInfo : TIdentifiableTransportObject
  {
    public TGuid status;
    public string strategyName;
    public TGuid strategyType;
  }
}
