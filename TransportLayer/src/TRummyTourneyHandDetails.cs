/*
 * Holds a rummy tourney hand's rounds and each player's tourney summary.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyTourneyHandDetails : TBaseTransportObject
  {
    public TRummyRound[] rounds;
    public TRummyPlayerTourneySummary[] summaries;
  }
}
