/*
 * A TBaseFilter subclass for a tamper tokens maintenance report that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTamperTokensMaintenanceReportFilter : TBaseFilter
  {
  }
}
