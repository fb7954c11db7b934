namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The ids of the kinds of games (game meta types), sent with the constants.
  /// </summary>
  public class TGameMetaTypes : TBaseTransportObject
  {
    public int casino;
    public int poker;
    public int chinesePoker;
    public int club;
    public int remote;
  }
}
