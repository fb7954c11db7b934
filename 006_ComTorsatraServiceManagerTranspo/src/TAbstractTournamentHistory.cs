namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractTournamentHistory : TIdentifiableTransportObject
  {
    public TMoney buyInBountyJpFee;
    public TMoney buyInJackpotFee;
    public string jackpotNameForTournament;
    public TMoney prizePool;
    public int registered;
    public TGuid status;
    public TMoney totalFee;
    public TGuid tourneyType;
  }
}
