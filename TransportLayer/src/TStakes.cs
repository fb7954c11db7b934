/*
 * A stake pair holding the low and high stakes as TDecimal values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TStakes : TBaseTransportObject
  {
    public TDecimal highStake;
    public TDecimal lowStake;
  }
}
