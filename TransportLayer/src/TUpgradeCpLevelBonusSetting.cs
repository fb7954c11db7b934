/*
 * Bonus setting that names, by TGuid, the CP level to upgrade to. Its changeForcibly attribute
 * defaults to false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "UpgradeCpLevelBonusSetting")]
  public class TUpgradeCpLevelBonusSetting : TAbstractBonusSetting
  {
    [TOptionalField(defaultValue = "false")]
    [TField(name = "changeForcibly", type = FieldType.Xsi)]
    public bool changeForcibly;

    [TField(name = "upgradeCpLevel", type = FieldType.Xsi)]
    public TGuid upgradeCpLevel;
  }
}
