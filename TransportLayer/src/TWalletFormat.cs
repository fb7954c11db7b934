/*
 * Display format for a wallet and pocket pair: currency code, symbol and where it sits, spacing,
 * suffix and fraction digits shown.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TWalletFormat : TBaseTransportObject
	{
		public string currencyCode;
		public int fractionDigitsForShow;
		public TGuid pocket;
		public bool spaceRequired;
		public string suffix;
		public string symbol;
		public bool symbolPrecedesAmount;
		public TGuid wallet;

		public TWalletFormat()
		{
		}
	}
}
