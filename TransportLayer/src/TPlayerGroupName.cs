/*
 * An identifiable player group together with its name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerGroupName : TIdentifiableTransportObject
  {
    public string name;
  }
}
