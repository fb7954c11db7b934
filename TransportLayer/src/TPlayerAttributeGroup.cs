/*
 * Identifiable transport type that declares no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerAttributeGroup : TIdentifiableTransportObject
  {
  }
}
