/*
 * Carries one public int per field a query filter can search on, such as logins, nicknames, email
 * and short id. The casing varies between names, so a name must be matched exactly as written.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQueryFilterType : TBaseTransportObject
  {
    public int clanMemberLogin;
    public int email;
    public int gamerLogin;
    public int gamerNickname;
    public int historyGamerLogin;
    public int historyGamerNickname;
    public int loggedSessionPlayerLogin;
    public int nickname;
    public int player_Login;
    public int short_Id;
  }
}
