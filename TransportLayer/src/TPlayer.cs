/*
 * Player extension of TUser that adds email with a confirmation flag, attributes, level name,
 * preferred wallet, sex, ssn, a trusted flag and a nullable reactivation date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayer : TUser
  {
    public TPlayerAttribute[] attributes;
    public TPlayerLevelName compPointsLevel;
    public string email;
    public bool emailConfirmed;
    public TGuid preferredWallet;
    public System.DateTime? reactivationDate;
    public TGuid sex;
    public string ssn;
    public bool trusted;
  }
}
