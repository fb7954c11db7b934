/*
 * Describes one object a rule condition can test, with its operations and the access areas it is
 * tied to. Both rule editor configs list these objects.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "ConditionObject")]
  public class TConditionObject : TBaseTransportObject
  {
    [TField(name = "accessAreas", type = FieldType.Xsi)]
    public TGuid[] accessAreas;

    [TField(name = "id", type = FieldType.Xsi)]
    public string id;

    [TField(name = "operations", type = FieldType.Xsi)]
    public TConditionOperation[] operations;

    [TField(name = "title", type = FieldType.Xsi)]
    public string title;

    [TField(name = "type", type = FieldType.Xsi)]
    public int type;
  }
}
