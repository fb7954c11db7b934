/*
 * A TBaseFilter subclass for quick seat blocks that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatBlockFilter : TBaseFilter
  {
  }
}
