namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetMailTemplateFacesArgs : TBaseTransportObject
  {
  }
}
