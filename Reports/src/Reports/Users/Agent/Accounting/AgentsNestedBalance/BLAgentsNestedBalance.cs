/*
 * Wraps one row of an agent balance report: the constructor copies the balance name and operation
 * type from a TAccBalanceRow and converts each of its five money amounts with
 * TLConverter.GetMoney. Read-only properties then expose the stored values to the report grid
 * through their display attributes. GetCaption and GetOrderProperties supply the report title and
 * the column order. Values are fixed at construction, and nothing in the class changes them
 * afterwards.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsNestedBalance
{
    [ClassVersion("1.3")]
    [ReportWithSingleCurrency]    
    class BLAgentsNestedBalance : BLReportBase
    {
        private readonly string balance;
        private readonly string operationType;
        private readonly Money openingBalance;
        private readonly Money periodRevenue;
        private readonly Money periodExpense;
        private readonly Money totalTurnover;
        private readonly Money closingBalance;

        public BLAgentsNestedBalance(TAccBalanceRow transport, IServer server): base(transport, server)
        {
            balance = transport.balance;
            operationType = transport.operationType;
            // Each amount is converted once here, so the getters below only return the stored
            // value and do no conversion on each read.
            openingBalance = TLConverter.GetMoney(transport.openingBalance);
            periodRevenue = TLConverter.GetMoney(transport.periodRevenue);
            periodExpense = TLConverter.GetMoney(transport.periodExpense);
            totalTurnover = TLConverter.GetMoney(transport.totalTurnover);
            closingBalance = TLConverter.GetMoney(transport.closingBalance);
        }

        /// <summary>
        /// Leaves every field at its default value; only the transport constructor fills them.
        /// </summary>
        protected BLAgentsNestedBalance()
        {
        }

        /// <summary>
        /// Balance is the one column marked GroupBy; the money columns below carry a
        /// SummaryGroupFormat of "{0}", which is a plain composite-format placeholder for the
        /// value.
        /// </summary>
        [CommonCategory]
        [DisplayText("Balance")]
        [EditMaskString(EditMaskKeys.X)]
        [GroupBy]
        public string Balance => balance;

        [CommonCategory]
        [DisplayText("Operation type")]
        public string OperationType => operationType;

        [CommonCategory]
        [DisplayText("Opening balance")]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(EditMaskKeys.X)]
        public Money OpeningBalance => openingBalance;

        [CommonCategory]
        [DisplayText("Incomings")]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(EditMaskKeys.X)]
        public Money PeriodRevenue => periodRevenue;

        [CommonCategory]
        [DisplayText("Outgoings")]        
        [SummaryGroupFormat("{0}")]
        [EditMaskString(EditMaskKeys.X)]
        public Money PeriodExpense => periodExpense;

        [CommonCategory]
        [DisplayText("Total turnover")]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(EditMaskKeys.X)]
        public Money TotalTurnover => totalTurnover;

        [CommonCategory]
        [DisplayText("Closing balance")]
        [SummaryGroupFormat("{0}")]
        [EditMaskString(EditMaskKeys.X)]
        public Money ClosingBalance => closingBalance;

        public override string GetCaption()
        {
            return "Agent Balance";
        }

        public override String[] GetOrderProperties()
        {
            // The strings match the property names declared above, so renaming a property means
            // changing its entry here; the array order is the column order given.
            return new[] {"Balance", "OperationType", "OpeningBalance", "PeriodRevenue", "PeriodExpense", "TotalTurnover", "ClosingBalance"};
        }
    }
}
