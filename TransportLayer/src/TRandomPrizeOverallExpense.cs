/*
 * Overall expense row for a random prize, giving its name and a count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "RandomPrizeOverallExpense")]
  public class TRandomPrizeOverallExpense : TAbstractPromoBonusOverallExpenseRow
  {
    [TField(name = "count", type = FieldType.Xsi)]
    public int count;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;
  }
}
