/*
 * One operation offered for a condition object, with an id, a title and a count of the arguments
 * it takes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "ConditionOperation")]
  public class TConditionOperation : TBaseTransportObject
  {
    [TField(name = "argumentsCount", type = FieldType.Xsi)]
    public int argumentsCount;

    [TField(name = "id", type = FieldType.Xsi)]
    public string id;

    [TField(name = "title", type = FieldType.Xsi)]
    public string title;
  }
}
