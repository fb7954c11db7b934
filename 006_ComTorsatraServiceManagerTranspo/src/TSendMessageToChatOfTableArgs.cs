namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSendMessageToChatOfTableArgs : TBaseTransportObject
  {
  }
}
