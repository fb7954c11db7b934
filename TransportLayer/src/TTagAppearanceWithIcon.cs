/*
 * Tag appearance with icon type that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTagAppearanceWithIcon : TBaseTransportObject
  {
  }
}
