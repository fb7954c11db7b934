/*
 * A TBaseFilter subclass for suspicious poker hands that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSuspiciousPokerHandFilter : TBaseFilter
  {
  }
}
