namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the statuses of a player in a tournament.
  /// </summary>
  public class TTournamentPlayerStatuses : TBaseTransportObject
  {
    public int cancaled;
    public int cancaledNotPlayed;
    public int finished;
    public int finishedNotPlayed;
    public int kickedOut;
    public int kickedOutNotPlayed;
    public int registered;
    public int unregistered;
  }
}
