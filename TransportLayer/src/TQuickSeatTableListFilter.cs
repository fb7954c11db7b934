/*
 * A TBaseFilter subclass for the quick seat table list that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatTableListFilter : TBaseFilter
  {
  }
}
