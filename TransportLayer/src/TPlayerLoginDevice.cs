/*
 * Login device of a player on a face, with the last client type, operating system and user agent,
 * and a nullable last-used date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerLoginDevice : TIdentifiableTransportObject
  {
    public TGuid deviceId;
    public string face;
    public TGuid lastClientType;
    public TGuid lastOperatingSystemType;
    public System.DateTime? lastUsedDate;
    public string lastUserAgent;
    public string loginName;
    public TGuid playerId;
  }
}
