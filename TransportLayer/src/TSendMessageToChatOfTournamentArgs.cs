/*
 * Arguments for posting to a tournament chat; adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSendMessageToChatOfTournamentArgs : TBaseTransportObject
  {
  }
}
