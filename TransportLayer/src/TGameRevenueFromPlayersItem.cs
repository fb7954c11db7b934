/*
 * Revenue row for one player, linked to an agent login and movement info. It breaks the money down
 * by casino games, remote games, tables and tournaments, with bets or buy-in, wins or payout, and
 * the house share for each, all as TMoney.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGameRevenueFromPlayersItem : TIdentifiableTransportObject
  {
    public string agentLogin;
    public TMoney casinoGamesBets;
    public TMoney casinoGamesHouseRevenue;
    public TMoney casinoGamesWins;
    public TGuid linkStatus;
    public TMovementInfo movementInfo;
    public TPlayer player;
    public TMoney remoteGamesBuyIn;
    public TMoney remoteGamesHouseRevenue;
    public TMoney remoteGamesPayout;
    public TMoney tablesBets;
    public TMoney tablesRake;
    public TMoney tablesWins;
    /// <summary>
    /// The total fields are independent values. Nothing in this type derives them from the
    /// per-category amounts, so they keep whatever the sender filled in.
    /// </summary>
    public TMoney totalEarnedCp;
    public TMoney totalPlayerGainLoss;
    public TMoney totalProceeds;
    public TMoney totalRevenue;
    public TMoney tournamentsBuyIn;
    public TMoney tournamentsFee;
    public TMoney tournamentsPayout;
  }
}
