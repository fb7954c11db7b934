/*
 * Extends the agent balance row with the agent's login name read from a TAccUserBalance. The base
 * constructor takes a TAccBalanceRow, so TAccUserBalance must convert to it implicitly, and the
 * base class fills every other column.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsNestedBalance
{
    [Serializable]
    [ClassVersion("1.3")]
    internal class BLAgentsNestedBalanceForAgent : BLAgentsNestedBalance
    {
        private readonly string loginName;

        public BLAgentsNestedBalanceForAgent(TAccUserBalance transport, IServer server): base(transport, server)
        {
            loginName = transport.loginName;
        }

        protected BLAgentsNestedBalanceForAgent()
        {
        }

        [CommonCategory]
        [DisplayText("Agent")]
        public string LoginName => loginName;
        public override String[] GetOrderProperties()
        {
            // Same columns as the base list, with LoginName put first.
            return new[] {"LoginName", "Balance", "OperationType", "OpeningBalance", "PeriodRevenue", "PeriodExpense", "TotalTurnover", "ClosingBalance"};
        }
    }
}
