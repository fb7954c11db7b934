namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayerCashAdjustmentArgs : TBaseTransportObject
  {
  }
}
