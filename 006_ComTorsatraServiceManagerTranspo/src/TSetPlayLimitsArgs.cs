namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayLimitsArgs : TBaseTransportObject
  {
  }
}
