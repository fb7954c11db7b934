/*
 * Argument type that declares no fields, so it carries only what TBaseTransportObject supplies.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEnableContestSettingsArgs : TBaseTransportObject
  {
  }
}
