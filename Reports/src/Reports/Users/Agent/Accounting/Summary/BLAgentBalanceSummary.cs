/*
 * Holds one row of an agent balance summary: the constructor wraps the transport's agent in a
 * BLAgentInfo, keeps its title, and converts the opening and closing balances, revenue, expense
 * and turnover with TLConverter.GetMoney. Properties expose these values under display names, and
 * GetOrderProperties fixes the column order. Both constructors are protected, so instances come
 * only from subclasses or reflection.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.Summary
{
    [Serializable]
    [ClassVersion("1.3")]
    internal class BLAgentBalanceSummary : BLReportBase
    {
        private readonly BLAgentInfo agent;
        private readonly string name;
        private readonly Money revenue;
        private readonly Money expense;
        private readonly Money total;
        private readonly Money openingBalance;
        private readonly Money closingBalance;

        protected BLAgentBalanceSummary(TAgentBalanceSummary transport, IServer server): base(transport, server)
        {
            agent = new BLAgentInfo(transport.agent, server);
            name = transport.title;
            revenue = TLConverter.GetMoney(transport.periodRevenue);
            expense = TLConverter.GetMoney(transport.periodExpense);
            total = TLConverter.GetMoney(transport.totalTurnover);
            closingBalance = TLConverter.GetMoney(transport.closingBalance);
            openingBalance = TLConverter.GetMoney(transport.openingBalance);
        }

        protected BLAgentBalanceSummary()
        {
        }

        [CommonCategory]
        [DisplayText("Agent")]
        public string Agent => agent.Login;

        [CommonCategory]
        [DisplayText("Operation type")]
        public string Name => name;

        [CommonCategory]
        [DisplayText("Period revenue")]
        public Money Revenue => revenue;

        [CommonCategory]
        [DisplayText("Period expense")]
        public Money Expense => expense;

        [CommonCategory]
        [DisplayText("Total turnover")]
        public Money Total => total;

        [CommonCategory]
        [DisplayText("Opening balance")]
        public Money OpeningBalance => openingBalance;

        [CommonCategory]
        [DisplayText("Closing balance")]
        public Money ClosingBalance => closingBalance;

        public override string GetCaption()
        {
            return "Summary";
        }

        public override String[] GetOrderProperties()
        {
            // Names follow the property names here (Name, Revenue, Expense, Total), not the
            // transport field names, and put the opening balance before the period figures.
            return new[] { "Agent", "Name", "OpeningBalance", "Revenue", "Expense", "Total", 
                "ClosingBalance"};
        }
    }
}
