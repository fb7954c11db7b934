/*
 * Carries one public int per registration info group type, such as email, IP address and payment
 * system.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRegistrationInfoGroupTypes : TBaseTransportObject
  {
    public int declineReasonType;
    public int email;
    public int fullName;
    public int ipAddress;
    public int paymentSystem;
  }
}
