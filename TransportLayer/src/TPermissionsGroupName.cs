/*
 * A short form of a permission group that holds only its id and name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PermissionsGroupName")]
  public class TPermissionsGroupName : TIdentifiableTransportObject
  {
    [TField(name = "name", type = FieldType.Xsi)]
    public string name;
  }
}
