/*
 * One denial text, as a plain string, for one language. TUserAccessRule.denialMessages lists
 * these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "UserAccessRuleDenialMessage")]
  public class TUserAccessRuleDenialMessage : TBaseTransportObject
  {
    [TField(name = "language", type = FieldType.Xsi)]
    public TGuid language;

    [TField(name = "text", type = FieldType.Xsi)]
    public string text;
  }
}
