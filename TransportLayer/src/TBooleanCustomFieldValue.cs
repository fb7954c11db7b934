/*
 * Holds a custom field's boolean value, nullable so the value can be absent.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBooleanCustomFieldValue : TCustomFieldValue
  {
    public bool? value;
  }
}
