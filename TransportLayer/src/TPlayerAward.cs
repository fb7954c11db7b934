/*
 * A medal awarded to a player: medal name, player id and login, grantee name, comment and a
 * nullable date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerAward : TIdentifiableTransportObject
  {
    public string comment;
    public System.DateTime? date;
    public string granteeName;
    public string medalName;
    public TGuid playerId;
    public string playerLogin;
  }
}
