/*
 * Declares TAvatarsPackListFilter, inheriting everything from TBaseFilter and adding nothing.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAvatarsPackListFilter : TBaseFilter
  {
  }
}
