namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCancelTournamentArgs : TBaseTransportObject
  {
  }
}
