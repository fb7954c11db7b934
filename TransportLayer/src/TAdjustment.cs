/*
 * An adjustment transport type that adds a player field to TBaseAdjustment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAdjustment : TBaseAdjustment
  {
    public TPlayer player;
  }
}
