namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAuditLogOperationType : TIdentifiableTransportObject
  {
  }
}
