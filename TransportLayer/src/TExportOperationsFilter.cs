/*
 * Criteria for the operations export report. Faces, operation types, wallets, the reporting period
 * and both include flags are required. Initiators and players are optional lists of users.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "ExportOperationsFilter")]
  public class TExportOperationsFilter : TReportFilter
  {
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    /// <summary>
    /// These two include flags are plain bools, so a new instance holds false in both until they
    /// are set.
    /// </summary>
    [TField(name = "includeOperationMadeBySystem", type = FieldType.Xsi)]
    public bool includeOperationMadeBySystem;

    [TField(name = "includeOperationsMadeByRemoteSystems", type = FieldType.Xsi)]
    public bool includeOperationsMadeByRemoteSystems;

    [TOptionalField]
    [TField(name = "initiators", type = FieldType.Xsi)]
    public TPublicUserInfo[] initiators;

    [TField(name = "operationsTypes", type = FieldType.Xsi)]
    public TGuid[] operationsTypes;

    [TOptionalField]
    [TField(name = "players", type = FieldType.Xsi)]
    public TPublicUserInfo[] players;

    [TField(name = "reportingPeriod", type = FieldType.Xsi)]
    public TDateRange reportingPeriod;

    [TField(name = "wallets", type = FieldType.Xsi)]
    public TGuid[] wallets;
  }
}
