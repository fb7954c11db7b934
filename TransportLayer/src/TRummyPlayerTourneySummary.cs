/*
 * One player's tourney chip count and win or loss, identified by nickname.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyPlayerTourneySummary : TIdentifiableTransportObject
  {
    public TMoney chipsCount;
    public string nickname;
    public TMoney winLoose;
  }
}
