/*
 * Declares no members beyond TIdentifiableTransportObject, so only the type differs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TWebmasterPayment : TIdentifiableTransportObject
  {
  }
}
