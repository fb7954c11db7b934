/*
 * Criteria for the player exclusions report: required faces, plus optional exclusion types and an
 * optional exclusion date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PlayerExclusionsFilter")]
  public class TPlayerExclusionsFilter : TReportFilter
  {
    [TOptionalField]
    [TField(name = "excludedFrom", type = FieldType.Xsi)]
    public TDateRange excludedFrom;

    [TOptionalField]
    [TField(name = "exclusionTypes", type = FieldType.Xsi)]
    public TGuid[] exclusionTypes;

    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;
  }
}
