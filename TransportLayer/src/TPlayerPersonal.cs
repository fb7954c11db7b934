/*
 * Personal profile of a player. It holds the names and nickname, the email, phone with a verified
 * flag, and address, the birthday and avatar, the language and country, custom field values, the
 * secret question and answer, the password, the ssn, and the owning player.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerPersonal : TIdentifiableTransportObject
  {
    public string activeEmail;
    public string address;
    public TAvatar avatar;
    public TBirthday birthday;
    public string city;
    public TGuid country;
    public TCustomFieldValue[] customFieldValues;
    public string firstName;
    public TGuid language;
    public string lastName;
    public string nickname;
    public string password;
    public string phone;
    public bool phoneVerified;
    public TPlayer player;
    /// <summary>
    /// referredBy is a separate TPlayer from the player field, namely the player who referred this
    /// one.
    /// </summary>
    public TPlayer referredBy;
    public string secretAnswer;
    public string secretQuestion;
    public string ssn;
    public string state;
    public string zipcode;
  }
}
