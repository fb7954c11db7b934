/*
 * Sets the faces on which each listed mail template is enabled.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetMailTemplateFacesArgs : TBaseTransportObject
  {
    public string[] enabledOnFaces;
    public TGuid[] ids;
  }
}
