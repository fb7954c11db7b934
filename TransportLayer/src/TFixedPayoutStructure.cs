/*
 * TPayoutStructure variant with a place count and separate arrays of buy-ins, cash values and
 * ticket types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TFixedPayoutStructure : TPayoutStructure
	{
		public int[] buyins;
		public TDecimal[] cashes;
		public int places;
		public TGuid[] ticketTypes;

		public TFixedPayoutStructure()
		{
		}
	}
}
