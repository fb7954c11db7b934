/*
 * Declares TAdminForEdit, an identifiable transport type with no fields beyond its base.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAdminForEdit : TIdentifiableTransportObject
  {
  }
}
