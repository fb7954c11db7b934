namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Display form of a tournament statistics request: the tournament, tournament settings or
  /// satellite series it was made for, by name.
  /// </summary>
  [TClass(name = "TournamentStatisticsFilterView")]
  public class TTournamentStatisticsFilterView : TReportFilterView
  {
    [TOptionalField]
    [TField(name = "tournamentName", type = FieldType.Xsi)]
    public string tournamentName;

    [TOptionalField]
    [TField(name = "tournamentSettingsName", type = FieldType.Xsi)]
    public string tournamentSettingsName;

    [TOptionalField]
    [TField(name = "tournamentSeriesName", type = FieldType.Xsi)]
    public string tournamentSeriesName;
  }
}
