/*
 * Result of checking one access rule: its id, its name, and whether access was allowed.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "UserAccessRuleCheckResult")]
  public class TUserAccessRuleCheckResult : TIdentifiableTransportObject
  {
    [TField(name = "allowed", type = FieldType.Xsi)]
    public bool allowed;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;
  }
}
