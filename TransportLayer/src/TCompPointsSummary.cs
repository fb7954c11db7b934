/*
 * Breaks comp points down by source, each as TMoney: poker, rummy and Chinese poker games and
 * their tournament kinds, casino and remote games, transfers, adjustments and windfalls, plus a
 * house balance and totals.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCompPointsSummary : TIdentifiableTransportObject
  {
    public TMoney adjustments;
    public TMoney casinoGames;
    public TMoney chinesePokerGames;
    public TMoney chinesePokerRegularTournaments;
    public TMoney chinesePokerSitNGos;
    public TMoney chinesePokerWindfall;
    public TMoney houseBalance;
    public TMoney pokerGames;
    public TMoney pokerLiveTournaments;
    public TMoney pokerRegularTournaments;
    public TMoney pokerSitNGos;
    public TMoney remoteCasinoGames;
    public TMoney remoteClubGames;
    public TMoney rummyGames;
    public TMoney rummyLiveTournaments;
    public TMoney rummyRegularTournaments;
    public TMoney rummySitNGos;
    /// <summary>
    /// Stored as given; nothing in this class computes it, so it is not tied to the sum of the
    /// other fields.
    /// </summary>
    public TMoney totalConverted;
    public TMoney totalRemoteTransfers;
    public TMoney transfers;
    public TMoney windfalls;
  }
}
