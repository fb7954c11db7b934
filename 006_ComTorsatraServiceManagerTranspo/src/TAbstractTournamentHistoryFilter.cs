namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractTournamentHistoryFilter : TAbstractTournamentFilter
  {
    public TAttributeState[] attributes;
    public string[] gameNames;
  }
}
