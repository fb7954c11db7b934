/*
 * Payout structure with percentage rows plus prize pool and probability values as decimal arrays.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TWindfallPayoutStructure : TPayoutStructure
	{
		public TPayoutPercentsRow[] percents;
		public TDecimal[] prizePool;
		public TDecimal[] probability;

		public TWindfallPayoutStructure()
		{
		}
	}
}
