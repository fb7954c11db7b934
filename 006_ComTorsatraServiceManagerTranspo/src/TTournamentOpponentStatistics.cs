namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTournamentOpponentStatistics : TIdentifiableTransportObject
  {
  }
}
