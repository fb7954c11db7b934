/*
 * Carries an agent's login, alias, names, email and network, plus TGuid values for the affiliate
 * wallet, preferred wallet and status.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentInfo : TIdentifiableTransportObject
  {
    public TGuid affiliateWallet;
    public string alias;
    public string email;
    public string firstName;
    public string lastName;
    public string login;
    public string network;
    public TGuid preferredWallet;
    public TGuid status;
  }
}
