/*
 * Forces a cashout for one agent, giving the amount, a staff comment and a user comment, the
 * deposits and the cashout means.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetAgentCompulsoryCashoutArgs : TBaseTransportObject
  {
    public TGuid agentId;
    public TMoney amount;
    public string comment;
    public string commentToUser;
    public TDepositForCashout[] deposits;
    public TCashoutMean[] means;
  }
}
