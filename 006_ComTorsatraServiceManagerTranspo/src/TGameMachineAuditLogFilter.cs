namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGameMachineAuditLogFilter : TBaseFilter
  {
  }
}
