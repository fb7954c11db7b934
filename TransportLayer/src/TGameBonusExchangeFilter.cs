/*
 * Extends TWalletsRepPeriodFilter with faces, a game bonus id, operation types, player login and
 * nickname, an initiator mask and a system flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TGameBonusExchangeFilter : TWalletsRepPeriodFilter
	{
		public string[] faces;
		public TGuid gameBonusId;
		public bool initiatorIsSystem;
		public string initiatorMask;
		public TGuid[] operationTypes;
		public TPlayerLogin playerLogin;
		public TPlayerNickName playerNickName;

		public TGameBonusExchangeFilter()
		{
		}
	}
}
