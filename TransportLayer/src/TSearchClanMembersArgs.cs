/*
 * Arguments for searching clan members; adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSearchClanMembersArgs : TBaseTransportObject
  {
  }
}
