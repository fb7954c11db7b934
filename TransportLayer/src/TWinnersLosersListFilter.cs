/*
 * Criteria of the winners and losers list as public fields on TReportFilter: decimal and long
 * ranges, client-type, remote-system and face lists, a reporting period and bool switches. Unlike
 * the lists, walletType is a single TGuid, so only one wallet type can be given.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TWinnersLosersListFilter : TReportFilter
  {
    public TDecimalRange bet;
    public TGuid[] clientTypes;
    public bool excludePlayersWithoutAnyFinancialActivity;
    public string[] faces;
    public TDecimalRange netExternalOperations;
    public TLongRange numberOfHands;
    public TLongRange numberOfRounds;
    public TLongRange numberOfTournaments;
    public TLongRange numberOfVisits;
    public TGuid[] remoteSystems;
    public TDateRange reportingPeriod;
    public TDecimalRange revenue;
    public bool showCasinoGames;
    public bool showClubGames;
    public bool showExternalFinancialOperations;
    public bool showRemoteGamesOfSystems;
    public bool showTournaments;
    public TGuid walletType;
    public TDecimalRange win;
  }
}
