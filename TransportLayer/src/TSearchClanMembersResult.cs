/*
 * Result of a clan member search; adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSearchClanMembersResult : TBaseTransportObject
  {
  }
}
