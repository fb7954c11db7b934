/*
 * A transport row of an accounting balance: opening and closing balances, period revenue, expense
 * and turnover, labelled by strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAccBalanceRow : TBaseTransportObject
  {
    public string balance;
    public TMoney closingBalance;
    public TMoney openingBalance;
    public string operationType;
    public TMoney periodExpense;
    public TMoney periodRevenue;
    public TMoney totalTurnover;
  }
}
