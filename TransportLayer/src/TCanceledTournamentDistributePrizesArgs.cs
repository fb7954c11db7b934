/*
 * Declares TCanceledTournamentDistributePrizesArgs, a base transport object with no fields of its
 * own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCanceledTournamentDistributePrizesArgs : TBaseTransportObject
  {
  }
}
