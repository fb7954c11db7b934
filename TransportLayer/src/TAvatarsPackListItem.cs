/*
 * Declares TAvatarsPackListItem, an identifiable transport type with no additional fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAvatarsPackListItem : TIdentifiableTransportObject
  {
  }
}
