/*
 * Arguments for game client appearance settings; adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetGameClientAppearanceSetttingsArgs : TBaseTransportObject
  {
  }
}
