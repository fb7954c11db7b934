/*
 * A session client type, holding a category id, its own id field and a name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSessionClientType : TIdentifiableTransportObject
  {
    public TGuid categoryId;
    public TGuid id;
    public string name;
  }
}
