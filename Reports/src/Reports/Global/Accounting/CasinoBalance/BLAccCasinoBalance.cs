/*
 * Report row for casino balance accounting, built from one TAccCasinoBalance transport record and
 * the server it belongs to. The constructor copies the two text fields as they are and converts
 * each of the five amounts to Money through TLConverter.GetMoney. All properties are getter-only,
 * so their values are fixed once the constructor has run. Attributes on the properties give
 * display labels, grouping, currency masks and group summary formats, and GetOrderProperties lists
 * the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.CasinoBalance
{
    [ReportWithSingleCurrency]
    [ClassVersion("1.4")]
    class BLAccCasinoBalance : BLReportBase
    {
        /// <summary>
        /// The constructor is protected, so rows are created only here or in subclasses such as
        /// ClubGamesBalanceReport. base(balance, server) runs before any property is copied, and
        /// each amount goes through the same GetMoney conversion.
        /// </summary>
        protected BLAccCasinoBalance(TAccCasinoBalance balance, IServer server) : base(balance, server)
        {
            RevenueGroup = balance.revenueGroup;
            ExpenseOrRevenue = balance.expenseOrRevenue;
            OpeningBalance = TLConverter.GetMoney(balance.openingBalance);
            PeriodRevenue = TLConverter.GetMoney(balance.periodRevenue);
            PeriodExpense = TLConverter.GetMoney(balance.periodExpense);
            TotalTurnover = TLConverter.GetMoney(balance.totalTurnover);
            ClosingBalance = TLConverter.GetMoney(balance.closingBalance);
        }
        
        /// <summary>
        /// The parameterless constructor sets none of the properties, so they keep their default
        /// values.
        /// </summary>
        protected BLAccCasinoBalance()
        {
        }

        /// <summary>
        /// This is the only property marked GroupBy. Rows are grouped into revenue and expense
        /// groups here, and Sort(false) is applied to this column.
        /// </summary>
        [DisplayText("Revenue/Expense")]
        [CommonCategory]
        [GroupBy]
        [Sort(false)]
        public string RevenueGroup { get; }

        [DisplayText("Operation type")]
        [CommonCategory]
        public string ExpenseOrRevenue { get; }

        [DisplayText("Opening balance")]
        [CommonCategory]
        [EditMaskString(BLBaseUtils.CurrencyMask)]
        [SummaryGroupFormat("{0}")]
        public Money OpeningBalance { get; }

        [DisplayText("Incomings")]
        [CommonCategory]
        [EditMaskString(BLBaseUtils.CurrencyMask)]
        [SummaryGroupFormat("{0}")]
        public Money PeriodRevenue { get; }

        [DisplayText("Outgoings")]
        [CommonCategory]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(BLBaseUtils.CurrencyMask)]
        public Money PeriodExpense { get; }

        [DisplayText("Total turnover")]
        [CommonCategory]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(BLBaseUtils.CurrencyMask)]
        public Money TotalTurnover { get; }

        [DisplayText("Closing balance")]
        [CommonCategory]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(BLBaseUtils.CurrencyMask)]
        public Money ClosingBalance { get; }

        /// <summary>
        /// Joins the server's string form and the operation type with one space. For example, a
        /// server whose text is S1 and the type Revenue give "S1 Revenue".
        /// </summary>
        public override string GetCaption() => Server + " " + ExpenseOrRevenue;

        /// <summary>
        /// Lists seven names in column order. Using nameof keeps the list in step with property
        /// renames. ClubGamesBalanceReport overrides this list and leaves out RevenueGroup.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
               nameof(RevenueGroup),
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
