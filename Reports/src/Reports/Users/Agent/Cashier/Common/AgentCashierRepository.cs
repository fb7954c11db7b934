/*
 * Starts asynchronous server calls for agent cashier data: visible cash wallets, agent balances,
 * balance adjustments and revenue adjustments. Each method picks a method id, packs its arguments
 * into an object array, names the business types the reply should be turned into, and returns a
 * Task for the caller to await. The two setter methods each name two result types, the adjustment
 * and the agent summary info, so one reply can refresh both.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Common
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;

    internal class AgentCashierRepository : BaseRepository
    {
        public AgentCashierRepository(IServer server)
            : base(server)
        {
        }

        public Task<AsyncCallEventArgs> LoadUserCashWallets(BLBaseGUID userId)
        {
            // The user id is passed as is, while LoadUserBalance converts its id list with
            // TLConverter first.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_AGENT_VISIBLE_CASH_WALLETS, this.server, new object[] { userId }, typeof(BLUserWallets));
        }

        public Task<AsyncCallEventArgs> LoadUserBalance(BLBaseGUID walletId, IReadOnlyList<BLBaseGUID> userIds)
        {
            // One wallet id and several user ids go in a single call. For example, two agents give
            // a two-element Guid array next to the wallet.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_AGENTS_BALANCES,
                this.server,
                new object[]
                {
                    walletId, TLConverter.PrepareGuidArray(userIds)
                },
                typeof(BLAgentBalance));
        }

        public Task<AsyncCallEventArgs> SetCashAdjustment(BLSetAgentBalanceAdjustmentArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_AGENT_BALANCE_ADJUSTMENT,
                this.server,
                new object[] { args.CreateTransport() },
                new List<Type>
                {
                    typeof(BLAgentAdjustment),
                    typeof(BLAgentSummaryInfo)
                });
        }

        public Task<AsyncCallEventArgs> SetAgentRevenueAdjustment(BLBaseGUID userId, Money amount, string comment)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_AGENT_REVENUE_ADJUSTMENT,
                this.server,
                new object[] { userId, TLConverter.PrepareMoney(amount), comment ?? string.Empty },
                new List<Type>
                {
                    typeof(BLAgentAdjustmentRevenue),
                    typeof(BLAgentSummaryInfo)
                });
        }
    }
}
