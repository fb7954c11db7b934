namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The server's codes of the kinds of actions a hand history shows.
  /// </summary>
  public class THandHistoryActionType : TBaseTransportObject
  {
    public int BET;
    public int CALL;
    public int CHECK;
    public int FOLD;
    public int RAISE;
  }
}
