/*
 * Enables or disables every listed email template at once.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetEnabledEmailTemplatesArgs : TBaseTransportObject
  {
    public bool enabled;
    public TGuid[] ids;
  }
}
