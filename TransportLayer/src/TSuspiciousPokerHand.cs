/*
 * Identifiable suspicious poker hand with no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSuspiciousPokerHand : TIdentifiableTransportObject
  {
  }
}
