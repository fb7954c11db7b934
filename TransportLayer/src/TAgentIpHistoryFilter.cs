/*
 * Declares TAgentIpHistoryFilter with no fields beyond those inherited from TBaseFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentIpHistoryFilter : TBaseFilter
  {
  }
}
