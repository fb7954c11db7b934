/*
 * Criteria for listing requested reports, derived from TBaseFilter with every field optional. Its
 * date ranges, report type list and status list match the fields of TRequestedReport, and it adds
 * an admin login mask.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "RequestedReportsFilter")]
  public class TRequestedReportsFilter : TBaseFilter
  {
    [TOptionalField]
    [TField(name = "adminLoginMask", type = FieldType.Xsi)]
    public string adminLoginMask;

    [TOptionalField]
    [TField(name = "completed", type = FieldType.Xsi)]
    public TDateRange completed;

    [TOptionalField]
    [TField(name = "reportType", type = FieldType.Xsi)]
    public TGuid[] reportType;

    [TOptionalField]
    [TField(name = "requested", type = FieldType.Xsi)]
    public TDateRange requested;

    [TOptionalField]
    [TField(name = "status", type = FieldType.Xsi)]
    public TGuid[] status;
  }
}
