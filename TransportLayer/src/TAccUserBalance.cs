/*
 * A TAccBalanceRow that also names its user through the loginName field.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAccUserBalance : TAccBalanceRow
  {
    public string loginName;
  }
}
