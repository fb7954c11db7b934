/*
 * Wraps the list of features in one object and declares no base type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "FeaturesConfig")]
  public class TFeaturesConfig
  {
    [TField(name = "features", type = FieldType.Xsi)]
    public TFeature[] features;
  }
}
