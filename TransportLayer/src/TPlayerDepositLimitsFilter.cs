/*
 * Criteria for the player deposit limits report: faces, limit types, a decimal limit range and a
 * showAll flag, all required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PlayerDepositLimitsFilter")]
  public class TPlayerDepositLimitsFilter : TReportFilter
  {
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TField(name = "limitTypes", type = FieldType.Xsi)]
    public TGuid[] limitTypes;

    [TField(name = "limits", type = FieldType.Xsi)]
    public TDecimalRange limits;

    [TField(name = "showAll", type = FieldType.Xsi)]
    public bool showAll;
  }
}
