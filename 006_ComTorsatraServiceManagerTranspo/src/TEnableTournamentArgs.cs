namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEnableTournamentArgs : TBaseTransportObject
  {
  }
}
