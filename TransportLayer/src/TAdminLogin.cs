/*
 * Holds the result of an administrator login: identity, allowed faces, permission strings, session
 * id and timeout. Unlike most classes here, it declares no base type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "AdminLogin")]
  public class TAdminLogin
  {
    [TField(name = "adminId", type = FieldType.Xsi)]
    public TGuid adminId;

    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TField(name = "loginName", type = FieldType.Xsi)]
    public string loginName;

    [TField(name = "permissions", type = FieldType.Xsi)]
    public string[] permissions;

    [TField(name = "sessionId", type = FieldType.Xsi)]
    public string sessionId;

    [TField(name = "sessionTimeout", type = FieldType.Xsi)]
    public long sessionTimeout;
  }
}
