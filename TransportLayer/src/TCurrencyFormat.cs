/*
 * Identifiable format record for a currency code: its symbol, where the symbol sits, spacing, and
 * how many fraction digits to show.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TCurrencyFormat : TIdentifiableTransportObject
	{
		public string currencyCode;
		public int fractionDigitsForShow;
		public bool spaceRequired;
		public string symbol;
		public bool symbolPrecedesAmount;

		public TCurrencyFormat()
		{
		}
	}
}
