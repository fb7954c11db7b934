namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The server's codes of the poker table attributes.
  /// </summary>
  public class TPokerTableAttributes : TBaseTransportObject
  {
    public int ALL_IN_CASHOUT;
    public int ANONYMOUS;
    public int BOOST;
    public int DISCONNECTION_PROTECTION;
    public int PRIVATE;
  }
}
