namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayerCompulsoryCashoutArgs : TBaseTransportObject
  {
  }
}
