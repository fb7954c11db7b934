namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractTournamentHistory : TBaseTransportObject
  {
  }
}
