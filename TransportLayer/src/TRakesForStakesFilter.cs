/*
 * Criteria for the rakes for stakes report: a required game type, month and year, plus optional
 * faces and wallet types. The month is a TGuid, while the year is an int.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "RakesForStakesFilter")]
  public class TRakesForStakesFilter : TReportFilter
  {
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
