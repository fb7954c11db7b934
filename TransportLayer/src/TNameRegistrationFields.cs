/*
 * Raw registration form input in which every field is a string, including birthday, password,
 * preferredCurrency and revenuePercent. Any date or number parsing therefore has to happen
 * wherever these values are read.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TNameRegistrationFields : TIdentifiableTransportObject
  {
    public string address;
    public string birthday;
    public string campaignName;
    public string city;
    /// <summary>
    /// confirmPassword sits beside password, but nothing in this type compares the two.
    /// </summary>
    public string confirmPassword;
    public string country;
    public string email;
    public string firstName;
    public string lastName;
    public string login;
    public string nickName;
    public string password;
    public string phone;
    public string preferredCurrency;
    public string revenuePercent;
    public string secretQuestion;
    public string state;
    public string url;
    public string zip;
  }
}
