/*
 * Declares TAgentsFilter, a TBaseFilter subtype that adds nothing of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentsFilter : TBaseFilter
  {
  }
}
