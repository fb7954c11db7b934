/*
 * Pairs an audit operation type's name with the TGuid of its category.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAuditLogOperationType : TIdentifiableTransportObject
  {
    public TGuid category;
    public string name;
  }
}
