/*
 * A TBaseFilter subclass for suspicious poker sessions that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSuspiciousPokerGameSessionFilter : TBaseFilter
  {
  }
}
