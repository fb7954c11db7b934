/*
 * Pairs a report type with criteria typed as TReportFilter, so any report filter subclass fits.
 * Both fields are optional.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "RequestedReportWizard")]
  public class TRequestedReportWizard : TIdentifiableTransportObject
  {
    [TOptionalField]
    [TField(name = "filter", type = FieldType.Xsi)]
    public TReportFilter filter;

    [TOptionalField]
    [TField(name = "reportType", type = FieldType.Xsi)]
    public TGuid reportType;
  }
}
