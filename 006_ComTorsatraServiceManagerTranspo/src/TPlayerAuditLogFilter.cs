namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerAuditLogFilter : TBaseFilter
  {
  }
}
