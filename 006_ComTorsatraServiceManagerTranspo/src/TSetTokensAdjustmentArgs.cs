namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetTokensAdjustmentArgs : TBaseTransportObject
  {
  }
}
