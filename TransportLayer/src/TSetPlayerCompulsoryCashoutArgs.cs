/*
 * Forces a cashout for one player, giving the amount, a staff comment and a user comment, the
 * deposits and the cashout means; it matches the agent version field for field.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayerCompulsoryCashoutArgs : TBaseTransportObject
  {
    public TMoney amount;
    public string comment;
    public string commentToUser;
    public TDepositForCashout[] deposits;
    public TCashoutMean[] means;
    public TGuid playerId;
  }
}
