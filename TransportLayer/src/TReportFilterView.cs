/*
 * Base type of the report criteria view classes. It declares no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "ReportFilterView")]
  public class TReportFilterView : TBaseTransportObject
  {
  }
}
