/*
 * Filter type for permission groups. It adds no fields to TBaseFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PermissionsGroupFilter")]
  public class TPermissionsGroupFilter : TBaseFilter
  {
  }
}
