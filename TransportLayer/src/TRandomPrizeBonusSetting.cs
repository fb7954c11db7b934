/*
 * Bonus setting that grants a random prize. It holds a name, localized names and the options to
 * choose from, each a TRandomPrizeOption with its own bonus and probability percent.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "RandomPrizeBonusSetting")]
  public class TRandomPrizeBonusSetting : TAbstractBonusSetting
  {
    [TField(name = "name", type = FieldType.Xsi)]
    public string name;

    [TField(name = "names", type = FieldType.Xsi)]
    public TLocalizedString[] names;

    [TField(name = "options", type = FieldType.Xsi)]
    public TRandomPrizeOption[] options;
  }
}
