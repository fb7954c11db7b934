/*
 * Adjusts a bot strategy's balance by an amount, with a comment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetBotStrategyBalanceAdjustmentArgs : TBaseTransportObject
  {
    public TMoney amount;
    public string comment;
    public TGuid strategy;
  }
}
