namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAuditLogRecord : TIdentifiableTransportObject
  {
  }
}
