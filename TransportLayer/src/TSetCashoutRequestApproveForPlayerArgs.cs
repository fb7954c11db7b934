/*
 * Approves a player's cashout request; it matches the agent version but adds a tax amount next to
 * the rolled-back amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetCashoutRequestApproveForPlayerArgs : TBaseTransportObject
  {
    public string comment;
    public string commentToUser;
    public TDepositForCashout[] deposits;
    public TCashoutMean[] means;
    public TPlayerCashoutRequest request;
    public TMoney rolledBack;
    public TMoney tax;
  }
}
