/*
 * Criteria for the players stack in active tournaments report: a required settingsName, plus an
 * optional reporting date, settings id and tournament type list.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PlayersStackInActiveTournamentsFilter")]
  public class TPlayersStackInActiveTournamentsFilter : TReportFilter
  {
    /// <summary>
    /// Nullable as well as optional, so null is a valid value here.
    /// </summary>
    [TOptionalField]
    [TField(name = "reportingDate", type = FieldType.Xsi)]
    public DateTime? reportingDate;

    [TOptionalField]
    [TField(name = "settingsId", type = FieldType.Xsi)]
    public TGuid settingsId;

    [TField(name = "settingsName", type = FieldType.Xsi)]
    public string settingsName;

    [TOptionalField]
    [TField(name = "tournamentType", type = FieldType.Xsi)]
    public TGuid[] tournamentType;
  }
}
