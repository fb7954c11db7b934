/*
 * Records one audit entry: a nullable date, the initiator with free-text details, a description,
 * the affected object and the operation type id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAuditLogRecord : TIdentifiableTransportObject
  {
    public System.DateTime? date;
    public TInitiator initiator;
    public string description;
    public TAuditLogObject auditLogObject;
    public string initiatorDetails;
    public TGuid operationType;
  }
}
