/*
 * Identifiable wallet of a player, keyed by player guid and login, holding balance, bonus, cash,
 * game bonus, default value and tournament money, plus a wallet type and two flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPlayerWallet : TIdentifiableTransportObject
	{
		public TMoney balance;
		public TMoney bonus;
		public TMoney cash;
		public TMoney defaultValue;
		public TMoney gameBonus;
		public TGuid playerGuid;
		public string playerLogin;
		public bool preferred;
		public TPocketMoney tournamentMoney;
		public bool visible;
		public TGuid walletType;

		public TPlayerWallet()
		{
		}
	}
}
