/*
 * Login, password and URL strings for a one-time authorization.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TOneTimeAuthorizationInfo : TBaseTransportObject
  {
    public string login;
    public string password;
    public string url;
  }
}
