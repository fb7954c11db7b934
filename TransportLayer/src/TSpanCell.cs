/*
 * A TCell subclass that adds no members.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSpanCell : TCell
  {
  }
}
