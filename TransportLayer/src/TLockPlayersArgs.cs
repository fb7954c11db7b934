/*
 * Lock request for a set of player ids. Because reactivationDate is nullable, a request may carry
 * no date at all.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TLockPlayersArgs : TBaseTransportObject
  {
    public TGuid[] playerIds;
    public System.DateTime? reactivationDate;
  }
}
