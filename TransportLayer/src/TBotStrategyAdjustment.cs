/*
 * Adds the adjusted bot strategy's summary to the fields of TBaseAdjustment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotStrategyAdjustment : TBaseAdjustment
  {
    public TBotStrategySummaryInfo strategy;
  }
}
