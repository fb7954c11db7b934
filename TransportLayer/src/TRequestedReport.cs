/*
 * One requested report: its type, initiator, status, request and completion times, and its
 * criteria as a TReportFilterView, so any view subclass can sit in filter. Only requested and
 * status are required.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "RequestedReport")]
  public class TRequestedReport : TIdentifiableTransportObject
  {
    [TOptionalField]
    [TField(name = "completed", type = FieldType.Xsi)]
    public DateTime? completed;

    [TOptionalField]
    [TField(name = "filter", type = FieldType.Xsi)]
    public TReportFilterView filter;

    [TOptionalField]
    [TField(name = "initiator", type = FieldType.Xsi)]
    public TUser initiator;

    [TOptionalField]
    [TField(name = "reportType", type = FieldType.Xsi)]
    public TGuid reportType;

    [TField(name = "requested", type = FieldType.Xsi)]
    public DateTime? requested;

    [TField(name = "status", type = FieldType.Xsi)]
    public TGuid status;
  }
}
