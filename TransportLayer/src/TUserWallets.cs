/*
 * Array of wallet guids plus one preferred wallet guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TUserWallets : TBaseTransportObject
	{
		public TGuid preferredWallet;
		public TGuid[] wallets;

		public TUserWallets()
		{
		}
	}
}
