/*
 * News text parameter type that declares no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TNewsTextParameter : TBaseTransportObject
  {
  }
}
