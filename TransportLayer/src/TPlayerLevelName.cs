/*
 * Named player level with an int priority and a manual flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerLevelName : TIdentifiableTransportObject
  {
    public bool manual;
    public string name;
    public int priority;
  }
}
