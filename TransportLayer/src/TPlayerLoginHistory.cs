/*
 * One login record for a player. It holds the player id, login and nickname, the face, the IP
 * address and location, the client, operating system and user agent, the status and description,
 * the ban, captcha and check results, third-party software ids, and nullable login and logout
 * dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerLoginHistory : TIdentifiableTransportObject
  {
    public TBanInfo banInfo;
    public TCaptcha captcha;
    public TGuid client;
    public string description;
    public string face;
    public string iovationCheckResult;
    /// <summary>
    /// The two device ids have different types: iovationDeviceId is a nullable long, while
    /// loginDeviceId is a TGuid.
    /// </summary>
    public long? iovationDeviceId;
    public string ipAddress;
    public string location;
    public System.DateTime? loginDate;
    public TGuid loginDeviceId;
    public System.DateTime? logoutDate;
    public TGuid operatingSystem;
    public TGuid playerId;
    public string playerLogin;
    public string playerNickname;
    public TGuid status;
    public TGuid[] thirdPartySoft;
    public string userAgent;
  }
}
