namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRows : TBaseTransportObject
  {
  }
}
