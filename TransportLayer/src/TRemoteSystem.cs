/*
 * Configures one connected remote system. It holds the login details, the service and website
 * URLs, the integration type, the wallets and default wallet, and the balance conversion options.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteSystem : TIdentifiableTransportObject
  {
    public bool authenticateReturnsPlayersDefaultWallet;
    public TGuid currencyForConvertBalanceInRsMasterGamingService3;
    public TGuid defaultWallet;
    public TGuid integrationType;
    public string login;
    public string name;
    public string password;
    public bool supportConvertedBalanceInRsMasterGamingService3;
    /// <summary>
    /// The defaultWallet is a separate id from this list, and nothing in this type requires it to
    /// appear in the list.
    /// </summary>
    public TGuid[] wallets;
    public string webserviceUrl;
    public string websiteUrl;
  }
}
