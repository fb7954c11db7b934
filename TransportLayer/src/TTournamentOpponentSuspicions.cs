namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the suspicions that a pair of tournament opponents can raise.
  /// </summary>
  public class TTournamentOpponentSuspicions : TBaseTransportObject
  {
    public int collectiveRoiImproved;
    public int registeredSimultaneously;
    public int roiImproved;
    public int roiPositive;
    public int sameCountry;
    public int sameIp;
  }
}
