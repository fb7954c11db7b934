/*
 * Declares TAdminsFilter, a TBaseFilter subtype that adds no fields or methods.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAdminsFilter : TBaseFilter
  {
  }
}
