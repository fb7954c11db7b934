namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetAgentCompulsoryCashoutArgs : TBaseTransportObject
  {
  }
}
