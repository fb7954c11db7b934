/*
 * Code table of three downgrade targets, default, obtained or previous level, held as ints.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TDowngradeLevelRule : TBaseTransportObject
  {
    public int TO_DEFAULT_LEVEL;
    public int TO_OBTAINED_LEVEL;
    public int TO_PREVIOUS_LEVEL;
  }
}
