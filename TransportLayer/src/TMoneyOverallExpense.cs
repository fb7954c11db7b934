/*
 * Overall expense row subtype that declares no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMoneyOverallExpense : TAbstractPromoBonusOverallExpenseRow
  {
  }
}
