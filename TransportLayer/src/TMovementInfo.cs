/*
 * A movement record: a nullable date and the referrer login.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMovementInfo : TBaseTransportObject
  {
    public System.DateTime? date;
    public string referrerLogin;
  }
}
