/*
 * Criteria of a tournament-opponent statistics filter, kept as plain public fields on top of
 * TBaseFilter with no logic of their own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTournamentOpponentStatisticsFilter : TBaseFilter
  {
    public TLongRange gamesNumber;
    public string nickname;
    public TGuid nicknameFilterGuid;
    public TDateRange period;
    public string playerLogin;
    public TGuid playerLoginFilterGuid;
    public TGuid[] suspicions;
    public TGuid[] tournamentType;
    public TGuid[] walletType;
  }
}
