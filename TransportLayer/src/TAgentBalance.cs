/*
 * Carries a single TMoney balance on top of an identifiable transport object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentBalance : TIdentifiableTransportObject
  {
    public TMoney balance;
  }
}
