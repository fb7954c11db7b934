/*
 * Transport fields for tournament settings: localized captions, game, series, schedule, status,
 * tags, total cost and an optional live start date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractTournamentSettings : TIdentifiableTransportObject
  {
    public TLocalizedString[] captions;
    public string gameName;
    public System.DateTime? liveTournamentStartDate;
    public TGuid pocket;
    public TGuid seriesId;
    public string seriesName;
    public TBaseSchedule shedule;
    public TGuid status;
    public string[] tags;
    public TMoney totalCost;
  }
}
