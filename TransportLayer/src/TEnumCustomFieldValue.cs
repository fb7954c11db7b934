/*
 * Custom field value that stores its enumeration choice as a plain int.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEnumCustomFieldValue : TCustomFieldValue
  {
    public int value;
  }
}
