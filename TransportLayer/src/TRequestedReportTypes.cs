namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The ids of the report types that can be requested, sent with the constants.
  /// </summary>
  public class TRequestedReportTypes : TBaseTransportObject
  {
    /// <summary>
    /// The fields are not in alphabetical order; each one's value comes from assignment, not from
    /// its position, and an unset field reads 0.
    /// </summary>
    public int lotteryTickets;
    public int activePlayersList;
    public int playersDepositLimits;
    public int playersExclusions;
    public int comppointsEarnings;
    public int winnersLosersList;
    public int monthlyRevenueFromPlayers;
    public int revenuePerCountry;
    public int revenuePerFace;
    public int transactions;
    public int gameBalanceForCoins;
    public int agentPlayersBalance;
    public int revenuePerClientType;
    public int revenuePerCountryHouseAndRemoteCurrencies;
    public int playersStackInActiveTournaments;
    public int revenuePerFaceByDays;
    public int rakeForStakes;
    public int revenuePerClientFromClub;
    public int revenuePerClientFromClubByDays;
    public int tournamentStatistics;
    public int exportOperations;
    public int playersBalanceTurnoverPerFace;
    public int topPlayers;
    public int revenueFromMicroGamingBingo;
    public int revenuePerSlotMachineAvailabilityType;
    public int tableGamesStatistics;
    public int faceBalanceTurnoverPerMoneyType;
  }
}
