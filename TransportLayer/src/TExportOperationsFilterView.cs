/*
 * Mirrors TExportOperationsFilter with every list optional and all-flags for faces, operation
 * types and wallets. Initiators and players get no such flag. The two include flags are the only
 * fields still required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "ExportOperationsFilterView")]
  public class TExportOperationsFilterView : TReportFilterView
  {
    /// <summary>
    /// These are plain bools, so a new instance holds false in each. Nothing here keeps a flag
    /// consistent with its list.
    /// </summary>
    [TOptionalField]
    [TField(name = "allFaces", type = FieldType.Xsi)]
    public bool allFaces;

    [TOptionalField]
    [TField(name = "allOperationsTypes", type = FieldType.Xsi)]
    public bool allOperationsTypes;

    [TOptionalField]
    [TField(name = "allWallets", type = FieldType.Xsi)]
    public bool allWallets;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TField(name = "includeOperationMadeBySystem", type = FieldType.Xsi)]
    public bool includeOperationMadeBySystem;

    [TField(name = "includeOperationsMadeByRemoteSystems", type = FieldType.Xsi)]
    public bool includeOperationsMadeByRemoteSystems;

    [TOptionalField]
    [TField(name = "initiators", type = FieldType.Xsi)]
    public TPublicUserInfo[] initiators;

    [TOptionalField]
    [TField(name = "operationsTypes", type = FieldType.Xsi)]
    public TGuid[] operationsTypes;

    [TOptionalField]
    [TField(name = "players", type = FieldType.Xsi)]
    public TPublicUserInfo[] players;

    /// <summary>
    /// Optional here although the filter requires it, so a view may carry no period at all.
    /// </summary>
    [TOptionalField]
    [TField(name = "reportingPeriod", type = FieldType.Xsi)]
    public TDateRange reportingPeriod;

    [TOptionalField]
    [TField(name = "wallets", type = FieldType.Xsi)]
    public TGuid[] wallets;
  }
}
