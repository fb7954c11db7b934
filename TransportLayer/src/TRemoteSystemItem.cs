/*
 * A short reference to a remote system, holding its name and integration type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteSystemItem : TIdentifiableTransportObject
  {
    public TGuid integrationType;
    public string name;
  }
}
