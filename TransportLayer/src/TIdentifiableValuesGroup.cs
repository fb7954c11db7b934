/*
 * A named list of guid-value pairs. TSessionData uses these groups for its column configs and
 * filter configs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "IdentifiableValuesGroup")]
  public class TIdentifiableValuesGroup : TBaseTransportObject
  {
    [TField(name = "columns", type = FieldType.Xsi)]
    public TIdentifiableValue[] columns;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;
  }
}
