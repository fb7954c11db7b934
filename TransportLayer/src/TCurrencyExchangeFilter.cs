/*
 * Adds pocket types, a user login and a wallets filter type to the TWalletsRepPeriodFilter
 * criteria.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TCurrencyExchangeFilter : TWalletsRepPeriodFilter
	{
		public TGuid[] pocketType;
		public string userLogin;
		public TGuid walletsFilterType;

		public TCurrencyExchangeFilter()
		{
		}
	}
}
