namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetJackpotArgs : TBaseTransportObject
  {
  }
}
