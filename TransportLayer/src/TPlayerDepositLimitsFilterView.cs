/*
 * Mirrors TPlayerDepositLimitsFilter. Faces, limit types and the limit range become optional, and
 * all-flags are added for faces and limit types. Only showAll stays required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PlayerDepositLimitsFilterView")]
  public class TPlayerDepositLimitsFilterView : TReportFilterView
  {
    /// <summary>
    /// Both all-flags are plain bools, so a new instance holds false in each.
    /// </summary>
    [TOptionalField]
    [TField(name = "allFaces", type = FieldType.Xsi)]
    public bool allFaces;

    [TOptionalField]
    [TField(name = "allLimitTypes", type = FieldType.Xsi)]
    public bool allLimitTypes;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TOptionalField]
    [TField(name = "limitTypes", type = FieldType.Xsi)]
    public TGuid[] limitTypes;

    [TOptionalField]
    [TField(name = "limits", type = FieldType.Xsi)]
    public TDecimalRange limits;

    [TField(name = "showAll", type = FieldType.Xsi)]
    public bool showAll;
  }
}
