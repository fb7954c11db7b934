/*
 * Declares TBasePrizeDistributionRuleConfig, a TBaseTransportObject subtype with no fields of its
 * own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBasePrizeDistributionRuleConfig : TBaseTransportObject
  {
  }
}
