/*
 * An identifiable transport row of a casino balance: opening and closing balances, period revenue
 * and expense, turnover, and two string labels.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAccCasinoBalance : TIdentifiableTransportObject
  {
    public TMoney closingBalance;
    public string expenseOrRevenue;
    public TMoney openingBalance;
    public TMoney periodExpense;
    public TMoney periodRevenue;
    public string revenueGroup;
    public TMoney totalTurnover;
  }
}
