/*
 * Declares TAdminAccessRolesFilter, which inherits everything from TBaseFilter and adds no
 * members.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAdminAccessRolesFilter : TBaseFilter
  {
  }
}
