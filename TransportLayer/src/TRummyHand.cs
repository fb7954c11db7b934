/*
 * A THistoryHand subclass for rummy that adds no members.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyHand : THistoryHand
  {
  }
}
