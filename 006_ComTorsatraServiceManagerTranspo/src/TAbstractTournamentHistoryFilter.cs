namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractTournamentHistoryFilter : TAbstractTournamentFilter
  {
    public string[] gameNames;
  }
}
