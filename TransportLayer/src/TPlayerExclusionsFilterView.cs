/*
 * Mirrors TPlayerExclusionsFilter with every field optional, faces included, and adds all-flags
 * for exclusion types and faces.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PlayerExclusionsFilterView")]
  public class TPlayerExclusionsFilterView : TReportFilterView
  {
    /// <summary>
    /// Both all-flags are plain bools, so they hold false on a new instance. Nothing here ties a
    /// flag to its list.
    /// </summary>
    [TOptionalField]
    [TField(name = "allExclusionTypes", type = FieldType.Xsi)]
    public bool allExclusionTypes;

    [TOptionalField]
    [TField(name = "allFaces", type = FieldType.Xsi)]
    public bool allFaces;

    [TOptionalField]
    [TField(name = "excludedFrom", type = FieldType.Xsi)]
    public TDateRange excludedFrom;

    [TOptionalField]
    [TField(name = "exclusionTypes", type = FieldType.Xsi)]
    public TGuid[] exclusionTypes;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;
  }
}
