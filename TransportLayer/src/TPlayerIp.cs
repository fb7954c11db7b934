/*
 * Usage counts for one IP address and one player login. It holds the number of logins, the casino
 * sessions, and the sessions, sit-n-gos, tournaments and windfalls for both poker and chinese
 * poker, plus the location and a nullable last-used date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerIp : TIdentifiableTransportObject
  {
    public int casinoSessions;
    public int chinesePokerSessions;
    public int chinesePokerSitNGos;
    public int chinesePokerTournaments;
    public int chinesePokerWindfalls;
    public string ip;
    public System.DateTime? lastUsed;
    public string location;
    public int logins;
    public string playerLogin;
    public int pokerSessions;
    public int pokerSitNGos;
    public int pokerTournaments;
    public int pokerWindfalls;
  }
}
