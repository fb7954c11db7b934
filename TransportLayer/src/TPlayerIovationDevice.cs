/*
 * Device used by a player login on a face, with a nullable long device id and a nullable last-used
 * date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerIovationDevice : TIdentifiableTransportObject
  {
    public long? deviceId;
    public string face;
    public System.DateTime? lastUsedDate;
    public string loginName;
    public TGuid playerId;
  }
}
