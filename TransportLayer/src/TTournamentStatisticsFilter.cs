namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A tournament statistics request: the tournament, tournament settings or satellite series
  /// it is made for, by id (the view sends them back by name).
  /// </summary>
  [TClass(name = "TournamentStatisticsFilter")]
  public class TTournamentStatisticsFilter : TReportFilter
  {
    [TOptionalField]
    [TField(name = "tournamentId", type = FieldType.Xsi)]
    public TGuid tournamentId;

    [TOptionalField]
    [TField(name = "tournamentSettingsId", type = FieldType.Xsi)]
    public TGuid tournamentSettingsId;

    [TOptionalField]
    [TField(name = "tournamentSeriesId", type = FieldType.Xsi)]
    public TGuid tournamentSeriesId;
  }
}
