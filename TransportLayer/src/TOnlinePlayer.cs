/*
 * Live session row for an online player. It holds the player's identity (login, nickname, shortId,
 * playerGuid, email, face), the current game name and type, the session type and currency, the
 * money figures bet, payout and gainLoss, the start time and elapsed time, and client details such
 * as device, operating system, user agent, IP addresses, third-party software ids, ban info and
 * captcha.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TOnlinePlayer : TIdentifiableTransportObject
  {
    public TBanInfo banInfo;
    public TMoney bet;
    public TCaptcha captcha;
    public TGuid client;
    public TGuid currency;
    public long elapsedTime;
    public string email;
    public string face;
    public TMoney gainLoss;
    public string gameName;
    public string gameType;
    public string[] ipAddresses;
    /// <summary>
    /// jackpotPayout is a TDecimal, while bet, payout and gainLoss are TMoney, so it carries no
    /// value of that type with it.
    /// </summary>
    public TDecimal jackpotPayout;
    public string login;
    public TGuid loginDeviceId;
    public string nickname;
    public TGuid operatingSystemType;
    public TMoney payout;
    public TGuid playerGuid;
    public TGuid sessionType;
    public int shortId;
    public System.DateTime? startTime;
    public TGuid[] thirdPartySoft;
    public string userAgent;
  }
}
