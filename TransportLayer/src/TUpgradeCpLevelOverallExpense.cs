/*
 * Overall expense row for CP level upgrades: the level name and a count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "UpgradeCpLevelOverallExpense")]
  public class TUpgradeCpLevelOverallExpense : TAbstractPromoBonusOverallExpenseRow
  {
    [TField(name = "count", type = FieldType.Xsi)]
    public int count;

    [TField(name = "levelName", type = FieldType.Xsi)]
    public string levelName;
  }
}
