namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetBotStrategyBalanceAdjustmentArgs : TBaseTransportObject
  {
  }
}
