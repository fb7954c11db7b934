/*
 * Bonus reward that upgrades a CP level, carrying the level name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "UpgradeCpLevelBonusReward")]
  public class TUpgradeCpLevelBonusReward : TBonusReward
  {
    [TField(name = "levelName", type = FieldType.Xsi)]
    public string levelName;
  }
}
