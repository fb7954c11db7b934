/*
 * Identifiable data holder for a wallet tied to an agent by guid and login, with a balance, a
 * wallet type and two flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TAgentWallet : TIdentifiableTransportObject
	{
		public TGuid agentGuid;
		public string agentLogin;
		public TMoney balance;
		public bool preferred;
		public bool visible;
		public TGuid walletType;

		public TAgentWallet()
		{
		}
	}
}
