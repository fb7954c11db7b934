namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTournamentOpponentTournamentsFilter : TBaseFilter
  {
  }
}
