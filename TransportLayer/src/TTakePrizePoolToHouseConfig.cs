/*
 * Prize distribution rule config with two flags, payKoBounty and returnHouseFee.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTakePrizePoolToHouseConfig : TBasePrizeDistributionRuleConfig
	{
		public bool payKoBounty;
		public bool returnHouseFee;

		public TTakePrizePoolToHouseConfig()
		{
		}
	}
}
