namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractTournamentInfo : TBaseTransportObject
  {
    public int objState;
  }
}
