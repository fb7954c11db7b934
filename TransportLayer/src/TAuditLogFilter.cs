/*
 * Declares TAuditLogFilter, which adds no members to the inherited TBaseFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAuditLogFilter : TBaseFilter
  {
  }
}
