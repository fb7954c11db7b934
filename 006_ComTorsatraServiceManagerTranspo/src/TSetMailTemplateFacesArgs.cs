namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetMailTemplateFacesArgs : TBaseTransportObject
  {
    public string[] faces;
    public TGuid[] templates;
  }
}
