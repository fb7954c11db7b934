/*
 * One SMS text for one language, with the template id it belongs to. TRegistrationSettings lists
 * these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "SmsLocalizedText")]
  public class TSmsLocalizedText : TBaseTransportObject
  {
    [TField(name = "language", type = FieldType.Xsi)]
    public TGuid language;

    [TField(name = "templateId", type = FieldType.Xsi)]
    public string templateId;

    [TField(name = "value", type = FieldType.Xsi)]
    public string value;
  }
}
