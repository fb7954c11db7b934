/*
 * Lists several tournaments by TGuid together with one shared cancellation reason.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCancelTournamentArgs : TBaseTransportObject
  {
    public string reason;
    public TGuid[] tournamentGuids;
  }
}
