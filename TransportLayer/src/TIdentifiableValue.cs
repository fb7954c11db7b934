/*
 * Pairs a TGuid with a string value. TIdentifiableValuesGroup lists these as its columns.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "IdentifiableValue")]
  public class TIdentifiableValue : TBaseTransportObject
  {
    [TField(name = "guid", type = FieldType.Xsi)]
    public TGuid guid;

    [TField(name = "value", type = FieldType.Xsi)]
    public string value;
  }
}
