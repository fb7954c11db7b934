/*
 * Declares TClubGameRemoteActivitySource, which adds nothing to TRemoteActivitySource.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TClubGameRemoteActivitySource : TRemoteActivitySource
  {
  }
}
