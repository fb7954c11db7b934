namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A tournament as its explorer shows it: the run's id, its state, lobby visibility and
  /// password.
  /// </summary>
  public class TAbstractTournamentInfo : TIdentifiableTransportObject
  {
    public int objState;
    public string password;
    public bool? visible;
  }
}
