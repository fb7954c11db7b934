/*
 * Prize distribution rule config whose only added setting is the payOverlay flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class THalfEquallyHalfByChipsConfig : TBasePrizeDistributionRuleConfig
	{
		public bool payOverlay;

		public THalfEquallyHalfByChipsConfig()
		{
		}
	}
}
