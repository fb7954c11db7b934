/*
 * Identifiable object that adds only a single name string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEntityItem : TIdentifiableTransportObject
  {
    public string name;
  }
}
