/*
 * Arguments that pair a tournament setting id with a time zone name and an array of start dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEnableTournamentArgs : TBaseTransportObject
  {
    public TGuid tournamentSettingId;
    public string timeZone;
    public TDateTime[] startDates;
  }
}
