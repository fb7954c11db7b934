namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The ids of the access areas that user access rules apply to.
  /// </summary>
  public class TUserAccessAreas : TBaseTransportObject
  {
    public int quickSeatPlayersFilter;
    public int statisticsDataFilter;
    public int singleGame;
    public int privateClubGames;
  }
}
