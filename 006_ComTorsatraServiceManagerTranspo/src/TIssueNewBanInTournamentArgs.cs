namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TIssueNewBanInTournamentArgs : TBaseTransportObject
  {
  }
}
