/*
 * Config for the user access rule editor: required condition objects and optional user type access
 * areas.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "UserAccessRuleEditorConfig")]
  public class TUserAccessRuleEditorConfig : TBaseTransportObject
  {
    [TField(name = "objects", type = FieldType.Xsi)]
    public TConditionObject[] objects;

    [TOptionalField]
    [TField(name = "typeAreas", type = FieldType.Xsi)]
    public TUserTypeAccessArea[] typeAreas;
  }
}
