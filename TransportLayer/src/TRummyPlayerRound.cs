/*
 * One player's part in a rummy round: remaining cards, result, points change, total points and the
 * player's turns.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyPlayerRound : TIdentifiableTransportObject
  {
    public string finalRemainingCards;
    public string nickname;
    public string playerRoundResult;
    public int pointsChange;
    public int totalPoints;
    public TRummyPlayerTurn[] turns;
  }
}
