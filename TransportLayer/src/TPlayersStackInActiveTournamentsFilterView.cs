/*
 * Mirrors TPlayersStackInActiveTournamentsFilter, renaming tournamentType to tournamentTypes and
 * adding an allTournamentTypes flag. settingsName is again the only required field.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PlayersStackInActiveTournamentsFilterView")]
  public class TPlayersStackInActiveTournamentsFilterView : TReportFilterView
  {
    /// <summary>
    /// A plain bool, so it holds false on a new instance. Nothing here ties it to tournamentTypes.
    /// </summary>
    [TOptionalField]
    [TField(name = "allTournamentTypes", type = FieldType.Xsi)]
    public bool allTournamentTypes;

    [TOptionalField]
    [TField(name = "reportingDate", type = FieldType.Xsi)]
    public DateTime? reportingDate;

    [TOptionalField]
    [TField(name = "settingsId", type = FieldType.Xsi)]
    public TGuid settingsId;

    [TField(name = "settingsName", type = FieldType.Xsi)]
    public string settingsName;

    [TOptionalField]
    [TField(name = "tournamentTypes", type = FieldType.Xsi)]
    public TGuid[] tournamentTypes;
  }
}
