/*
 * Carries one public int per registration field status, from invisible to required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRegistrationFieldStatus : TBaseTransportObject
  {
    public int invisible;
    public int not_editable;
    public int optional;
    public int required;
  }
}
