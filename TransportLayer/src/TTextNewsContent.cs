/*
 * Text news content type that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTextNewsContent : TBaseTransportObject
  {
  }
}
