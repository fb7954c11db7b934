/*
 * Named, identifiable template that wraps one required TRandomPrizeBonusSetting. The template's
 * name is separate from the setting's own name field.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "RandomPrizeTemplate")]
  public class TRandomPrizeTemplate : TIdentifiableTransportObject
  {
    [TField(name = "name", type = FieldType.Xsi)]
    public string name;

    [TField(name = "setting", type = FieldType.Xsi)]
    public TRandomPrizeBonusSetting setting;
  }
}
