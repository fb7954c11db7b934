namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetEnabledEmailTemplatesArgs : TBaseTransportObject
  {
  }
}
