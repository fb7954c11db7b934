/*
 * Audit log detail view type that adds no fields to TBaseTransportObject.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoCodeAuditLogDetailsView : TBaseTransportObject
  {
  }
}
