/*
 * Mirrors TPlayersBalanceTurnoverPerFaceFilter and adds all-flags for currencies and faces. The
 * face list here takes the singular name face, where the filter uses faces.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PlayersBalanceTurnoverPerFaceFilterView")]
  public class TPlayersBalanceTurnoverPerFaceFilterView : TReportFilterView
  {
    /// <summary>
    /// Both all-flags are plain bools, so they hold false on a new instance.
    /// </summary>
    [TOptionalField]
    [TField(name = "allCurrencies", type = FieldType.Xsi)]
    public bool allCurrencies;

    [TOptionalField]
    [TField(name = "allFaces", type = FieldType.Xsi)]
    public bool allFaces;

    [TOptionalField]
    [TField(name = "currencies", type = FieldType.Xsi)]
    public TGuid[] currencies;

    [TOptionalField]
    [TField(name = "face", type = FieldType.Xsi)]
    public string[] face;

    [TField(name = "reportintPeriod", type = FieldType.Xsi)]
    public TDateRange reportintPeriod;
  }
}
