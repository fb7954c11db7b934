/*
 * A TAmountCell subclass for rake values that adds no members.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRakeCell : TAmountCell
  {
  }
}
