/*
 * Declares no members of its own, so only the type differs from TBaseTransportObject.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TViewLinkAuditLogDetails : TBaseTransportObject
  {
  }
}
