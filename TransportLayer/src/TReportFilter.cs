/*
 * Base type of the report criteria classes. It declares no fields itself.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "ReportFilter")]
  public class TReportFilter : TBaseTransportObject
  {
  }
}
