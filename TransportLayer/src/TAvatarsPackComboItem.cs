/*
 * Adds a single name string to an identifiable transport object for list selection.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAvatarsPackComboItem : TIdentifiableTransportObject
  {
    public string name;
  }
}
