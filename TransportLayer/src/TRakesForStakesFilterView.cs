/*
 * Mirrors TRakesForStakesFilter field for field and adds all-flags for faces and wallet types.
 * gameType, month and year stay required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "RakesForStakesFilterView")]
  public class TRakesForStakesFilterView : TReportFilterView
  {
    /// <summary>
    /// Both all-flags are plain bools, so they hold false on a new instance. Nothing here ties a
    /// flag to its list.
    /// </summary>
    [TOptionalField]
    [TField(name = "allFaces", type = FieldType.Xsi)]
    public bool allFaces;

    [TOptionalField]
    [TField(name = "allWalletTypes", type = FieldType.Xsi)]
    public bool allWalletTypes;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TField(name = "gameType", type = FieldType.Xsi)]
    public TGuid gameType;

    [TField(name = "month", type = FieldType.Xsi)]
    public TGuid month;

    [TOptionalField]
    [TField(name = "walletTypes", type = FieldType.Xsi)]
    public TGuid[] walletTypes;

    [TField(name = "year", type = FieldType.Xsi)]
    public int year;
  }
}
