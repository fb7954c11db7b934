/*
 * Identifiable record pairing a player and game name with bet and payout totals, a game count and
 * the payoutsDivBets decimal.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TBPAnalizerRecord: TIdentifiableTransportObject {

  public TMoney bets;
  public string game;
  public long gamesCount;
  public TMoney payouts;
  public TDecimal payoutsDivBets;
  public TPlayer player;

}
}
