/*
 * Empty subclass of TBaseTransportObject that adds no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoBonusCounters : TBaseTransportObject
  {
  }
}
