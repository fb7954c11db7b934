/*
 * Filter that narrows game machine audit log queries to given machine ids and a date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGameMachineAuditLogFilter : TBaseFilter
  {
    public TGuid[] machineGuids;
    public TDateRange datePeriod;
  }
}
