/*
 * Reports an agent's figures for a period: opening and closing balance, expense, revenue and total
 * turnover, all as TMoney, plus a title.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentBalanceSummary : TIdentifiableTransportObject
  {
    public TAgentInfo agent;
    public TMoney closingBalance;
    public TMoney openingBalance;
    public TMoney periodExpense;
    public TMoney periodRevenue;
    public string title;
    public TMoney totalTurnover;
  }
}
