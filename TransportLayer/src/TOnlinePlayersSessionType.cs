namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The kinds of session of the online players report: at a table of a club game or in a
  /// tournament of one.
  /// </summary>
  public class TOnlinePlayersSessionType : TBaseTransportObject
  {
    public int chinese;
    public int chineseTournament;
    public int poker;
    public int pokerTournament;
    public int rummy;
    public int rummyTournament;
  }
}
