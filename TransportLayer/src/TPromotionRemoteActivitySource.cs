/*
 * Specialises TRemoteActivitySource for promotions and inherits its name and sourceId unchanged.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromotionRemoteActivitySource : TRemoteActivitySource
  {
  }
}
