namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The server's codes of the poker tournament attributes.
  /// </summary>
  public class TTournamentAttributes : TBaseTransportObject
  {
    public int ALL_IN_OR_FOLD;
    public int ALL_IN_TOURNAMENT;
    public int BUTTON_BLIND;
    public int DEAL_MAKING;
    public int FLIPOUT;
    public int SEATS_10_MAX;
    public int TOURNAMENT_JACKPOT;
  }
}
