/*
 * An empty transport type that adds no fields to TBaseTransportObject.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAccessRuleItemArgs : TBaseTransportObject
  {
  }
}
