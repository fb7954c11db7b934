/*
 * Declares TCanceledTournamentCalculateRuleParametersArgs, a base transport object with no fields
 * of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCanceledTournamentCalculateRuleParametersArgs : TBaseTransportObject
  {
  }
}
