namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Details of a cash rummy hand: its rounds and each player's stake, fee and win.
  /// </summary>
  public class TRummyHandDetails : TBaseTransportObject
  {
    public TRummyRound[] rounds;
    public TRummyPlayerSummary[] summaries;
  }
}
