/*
 * Holds a bot's profile: first, last and nick names, a city, and TGuid ids for country and
 * language.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotPersonal : TIdentifiableTransportObject
  {
    public string city;
    public TGuid country;
    public string firstName;
    public TGuid language;
    public string lastName;
    public string nickName;
  }
}
