/*
 * Declares TCustomFieldValue, the identifiable base that typed custom field values extend.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCustomFieldValue : TIdentifiableTransportObject
  {
  }
}
