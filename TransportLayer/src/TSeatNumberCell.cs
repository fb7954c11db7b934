/*
 * A TIntegerCell subclass for seat numbers that adds no members.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSeatNumberCell : TIntegerCell
  {
  }
}
