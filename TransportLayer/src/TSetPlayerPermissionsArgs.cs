/*
 * Arguments for setting player permissions; adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayerPermissionsArgs : TBaseTransportObject
  {
  }
}
