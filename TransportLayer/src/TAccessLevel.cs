/*
 * Identifiable access level with a name, listed by permission structure nodes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "AccessLevel")]
  public class TAccessLevel : TIdentifiableTransportObject
  {
    [TField(name = "name", type = FieldType.Xsi)]
    public string name;
  }
}
