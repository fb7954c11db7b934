/*
 * Declares TBotStrategiesFilter, inheriting all members from TBaseFilter and adding none.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotStrategiesFilter : TBaseFilter
  {
  }
}
