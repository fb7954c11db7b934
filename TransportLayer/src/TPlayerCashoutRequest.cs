/*
 * Player cashout request with risk flags, tax and total cashout amounts. The bool? fields can be
 * null, while playerSuspicious and playerSuspiciousByBlackList are always true or false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerCashoutRequest : TAbstractCashoutRequest
  {
    public bool? largeTotalCashoutThresholdExceeded;
    public string network;
    public TUser player;
    public bool playerSuspicious;
    public bool playerSuspiciousByBlackList;
    public bool? playerTrusted;
    public TMoney taxAmount;
    public TMoney totalCashout;
  }
}
