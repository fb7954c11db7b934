namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetAgentBalanceAdjustmentArgs : TBaseTransportObject
  {
  }
}
