namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the ways a player is registered in a tournament.
  /// </summary>
  public class TTournamentRegistrationTypes : TBaseTransportObject
  {
    public int balance;
    public int ticket;
    public int tournamentMoney;
  }
}
