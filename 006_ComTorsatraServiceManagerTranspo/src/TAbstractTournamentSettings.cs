namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractTournamentSettings : TBaseTransportObject
  {
  }
}
