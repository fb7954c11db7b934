/*
 * A TIntegerCell subclass for round numbers that adds no members.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRoundNumberCell : TIntegerCell
  {
  }
}
