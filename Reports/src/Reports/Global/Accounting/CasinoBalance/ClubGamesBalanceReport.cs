/*
 * Club games variant of the casino balance row. It takes the same transport record and inherits
 * every property and conversion, and it changes only the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.CasinoBalance
{
    [ClassVersion("1.0")]
    class ClubGamesBalanceReport : BLAccCasinoBalance
    {
        protected ClubGamesBalanceReport(TAccCasinoBalance balance, IServer server) : base(balance, server)
        {
        }
        
        protected ClubGamesBalanceReport()
        {
        }
        
        /// <summary>
        /// Gives the parent's order without RevenueGroup, so six names. The property still exists
        /// on the row and keeps its inherited attributes.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(ExpenseOrRevenue),
                nameof(OpeningBalance),
                nameof(PeriodRevenue),
                nameof(PeriodExpense),
                nameof(TotalTurnover),
                nameof(ClosingBalance)
            };
        }
    }
}
