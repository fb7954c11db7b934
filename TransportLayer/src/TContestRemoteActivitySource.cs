/*
 * Declares TContestRemoteActivitySource, which adds nothing to TRemoteActivitySource.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestRemoteActivitySource : TRemoteActivitySource
  {
  }
}
