/*
 * Poker game remote activity source that adds a boost flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPokerGameRemoteActivitySource : TRemoteActivitySource
  {
    public bool boost;
  }
}
