namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TChangePromotionUsageStatusArgs : TBaseTransportObject
  {
  }
}
