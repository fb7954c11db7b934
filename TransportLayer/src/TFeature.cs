/*
 * Names a feature and lists the faces it is set for. It declares no base type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "Feature")]
  public class TFeature
  {
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;
  }
}
