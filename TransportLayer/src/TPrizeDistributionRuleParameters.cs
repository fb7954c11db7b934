/*
 * Holds the memo text of a prize distribution rule as an array of text sources.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPrizeDistributionRuleParameters : TBaseTransportObject
	{
		public TTextSource[] memoText;

		public TPrizeDistributionRuleParameters()
		{
		}
	}
}
