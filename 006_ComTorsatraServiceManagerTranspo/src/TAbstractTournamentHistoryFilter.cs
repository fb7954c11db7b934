namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractTournamentHistoryFilter : TBaseFilter
  {
  }
}
