/*
 * Pairs one user type with one access area, the same two TGuid fields that TUserAccessRule
 * carries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "UserTypeAccessArea")]
  public class TUserTypeAccessArea : TBaseTransportObject
  {
    [TField(name = "accessArea", type = FieldType.Xsi)]
    public TGuid accessArea;

    [TField(name = "userType", type = FieldType.Xsi)]
    public TGuid userType;
  }
}
