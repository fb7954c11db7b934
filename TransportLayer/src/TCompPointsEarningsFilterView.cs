/*
 * Mirrors TCompPointsEarningsFilter, renaming face to faces and adding an allFaces flag beside it.
 * The comppoints range and the reporting period stay required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "CompPointsEarningsFilterView")]
  public class TCompPointsEarningsFilterView : TReportFilterView
  {
    [TOptionalField]
    [TField(name = "allFaces", type = FieldType.Xsi)]
    public bool allFaces;

    [TField(name = "comppoints", type = FieldType.Xsi)]
    public TDecimalRange comppoints;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TField(name = "reportingPeriod", type = FieldType.Xsi)]
    public TDateRange reportingPeriod;
  }
}
