/*
 * Mirrors TFaceBalanceTurnoverPerMoneyTypeFilter field for field and adds only an optional
 * allFaces flag. Month, period, walletType and year stay required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "FaceBalanceTurnoverPerMoneyTypeFilterView")]
  public class TFaceBalanceTurnoverPerMoneyTypeFilterView : TReportFilterView
  {
    [TOptionalField]
    [TField(name = "allFaces", type = FieldType.Xsi)]
    public bool allFaces;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TField(name = "month", type = FieldType.Xsi)]
    public TGuid month;

    [TField(name = "period", type = FieldType.Xsi)]
    public TDateRange period;

    [TField(name = "walletType", type = FieldType.Xsi)]
    public TGuid walletType;

    /// <summary>
    /// A plain int, so a new instance holds 0 until it is set.
    /// </summary>
    [TField(name = "year", type = FieldType.Xsi)]
    public int year;
  }
}
