/*
 * Argument type that declares no fields, so it carries only inherited members.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGiveBonusByPlayerGroupArgs : TBaseTransportObject
  {
  }
}
