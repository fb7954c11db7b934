/*
 * Audit log detail view type with no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSmsProviderAuditLogDetailsView : TBaseTransportObject
  {
  }
}
