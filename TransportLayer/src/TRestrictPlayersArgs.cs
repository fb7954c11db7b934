/*
 * Restricts the listed players, with an optional nullable reactivation date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRestrictPlayersArgs : TBaseTransportObject
  {
    public TGuid[] playerIds;
    public System.DateTime? reactivationDate;
  }
}
