namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayerBonusAdjustmentArgs : TBaseTransportObject
  {
  }
}
