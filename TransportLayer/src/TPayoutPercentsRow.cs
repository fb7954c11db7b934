/*
 * One row of decimal percentages, the element type used by the float and windfall payout
 * structures.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPayoutPercentsRow : TBaseTransportObject
	{
		public TDecimal[] percents;

		public TPayoutPercentsRow()
		{
		}
	}
}
