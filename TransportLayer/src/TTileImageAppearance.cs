/*
 * Tile image appearance type that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTileImageAppearance : TBaseTransportObject
  {
  }
}
