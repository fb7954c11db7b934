/*
 * Report criteria for face balance turnover per money type: optional faces, plus a required month,
 * period, wallet type and year. The month is a TGuid, while the year is an int.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "FaceBalanceTurnoverPerMoneyTypeFilter")]
  public class TFaceBalanceTurnoverPerMoneyTypeFilter : TReportFilter
  {
    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TField(name = "month", type = FieldType.Xsi)]
    public TGuid month;

    [TField(name = "period", type = FieldType.Xsi)]
    public TDateRange period;

    [TField(name = "walletType", type = FieldType.Xsi)]
    public TGuid walletType;

    [TField(name = "year", type = FieldType.Xsi)]
    public int year;
  }
}
