namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TServerDictionaryRecord : TIdentifiableTransportObject
  {
  }
}
