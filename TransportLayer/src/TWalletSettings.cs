/*
 * Wallet options: an exchange flag and, for play money and for tokens each, a reset value with a
 * period type and a period count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TWalletSettings : TBaseTransportObject
	{
		public bool allowWalletExchanges;
		public int playMoneyResetPeriodCount;
		public TGuid playMoneyResetPeriodType;
		public TMoney playMoneyResetValue;
		public int tokensResetPeriodCount;
		public TGuid tokensResetPeriodType;
		public TMoney tokensResetValue;

		public TWalletSettings()
		{
		}
	}
}
