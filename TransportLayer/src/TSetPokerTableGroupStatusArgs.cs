/*
 * Activates or deactivates every listed poker table group.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPokerTableGroupStatusArgs : TBaseTransportObject
  {
    public bool active;
    public TGuid[] ids;
  }
}
