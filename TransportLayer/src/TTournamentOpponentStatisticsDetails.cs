/*
 * Opponent statistics details type that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTournamentOpponentStatisticsDetails : TBaseTransportObject
  {
  }
}
