/*
 * Declares TBaseCanceledTournamentStatusDetails, a base transport object with no added fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBaseCanceledTournamentStatusDetails : TBaseTransportObject
  {
  }
}
