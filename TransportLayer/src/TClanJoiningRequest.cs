/*
 * Declares TClanJoiningRequest, an identifiable transport object with no added fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TClanJoiningRequest : TIdentifiableTransportObject
  {
  }
}
