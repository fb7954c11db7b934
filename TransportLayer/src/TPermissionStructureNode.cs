/*
 * A named node of a permission tree, with optional children of the same type and optional access
 * levels. TSessionData keeps one tree for agents and one for players.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PermissionStructureNode")]
  public class TPermissionStructureNode : TIdentifiableTransportObject
  {
    [TOptionalField]
    [TField(name = "children", type = FieldType.Xsi)]
    public TPermissionStructureNode[] children;

    [TOptionalField]
    [TField(name = "levels", type = FieldType.Xsi)]
    public TAccessLevel[] levels;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;
  }
}
