namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A player's and an opponent's results in the tournaments they played together: the sides,
  /// the games and buy-in, each side's net, in-the-money and ROI (with its change against
  /// playing apart), and the suspicions the pair raises.
  /// </summary>
  public class TTournamentOpponentStatistics : TIdentifiableTransportObject
  {
    public TMoney avgBuyIn;
    public long games;
    public TOpponentPlayerInfo opponent;
    public TDecimal opponentItm;
    public TMoney opponentNet;
    public TDecimal opponentRoi;
    public TDecimal opponentRoiDiff;
    public TOpponentPlayerInfo player;
    public TDecimal playerItm;
    public TMoney playerNet;
    public TDecimal playerRoi;
    public TDecimal playerRoiDiff;
    public TGuid[] suspicions;
    public TGuid tournamentType;
    public TGuid walletType;
  }
}
