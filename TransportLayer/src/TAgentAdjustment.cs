/*
 * Adds the adjusted agent and a face string to the fields TBaseAdjustment provides.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentAdjustment : TBaseAdjustment
  {
    public TAgentInfo agent;
    public string face;
  }
}
