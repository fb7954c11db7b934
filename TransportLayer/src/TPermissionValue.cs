/*
 * Links one permission id to one access level id. TPermissionsGroup.values holds a list of these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PermissionValue")]
  public class TPermissionValue : TBaseTransportObject
  {
    [TField(name = "accessLevelId", type = FieldType.Xsi)]
    public TGuid accessLevelId;

    [TField(name = "permissionId", type = FieldType.Xsi)]
    public TGuid permissionId;
  }
}
