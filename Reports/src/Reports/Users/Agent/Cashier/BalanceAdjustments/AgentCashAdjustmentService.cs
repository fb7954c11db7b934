/*
 * Supplies agent-specific data access to the shared user adjustment service. It gives the base
 * service a one-entry id-to-login dictionary for the agent. Balance loads, wallet loads and saves
 * all go through an AgentCashierRepository created for the same server. A balance load keeps the
 * first BLAgentBalance of a successful reply. A save sends the amount, the comment and the ids
 * from GetUserIds. The External wallet attribute is passed to the base class through
 * WalletAttributes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
	class AgentCashAdjustmentService : BaseUserAdjustmentService
	{
		private readonly AgentCashierRepository agentCashierRepository;

		public AgentCashAdjustmentService(BLAgentInfo agent, IServer server)
			: base(GetAgent(agent), server)
		{
			agentCashierRepository = new AgentCashierRepository(server);
		}

		/// <summary>
		/// Static because it is evaluated in the constructor's base call, before any instance field
		/// exists.
		/// </summary>
		private static IDictionary<BLBaseGUID, string> GetAgent(BLAgentInfo agent)
		{
			return new Dictionary<BLBaseGUID, string> { { agent.Guid, agent.Login } };
		}

		public override async Task<CallResult<Money?>> LoadUserBalanceWallets(BLBaseGUID walletId)
		{
			AsyncCallEventArgs result = await agentCashierRepository.LoadUserBalance(walletId, GetUserIds());

			// Stays null when the load fails; CallResult carries IsLoaded so callers can tell a
			// failed load from a real balance.
			Money? balance = null;
			if (result.IsLoaded)
			{
				// Cast throws if any reply object is not a BLAgentBalance, and First throws
				// InvalidOperationException if a successful reply holds no objects.
				BLAgentBalance agentBalance = result.Objects.Cast<BLAgentBalance>().First();
				balance = agentBalance.Balance;
			}

			return new CallResult<Money?>(result.IsLoaded, balance);
		}

		protected override Task<AsyncCallEventArgs> LoadUserCashWallets(BLBaseGUID userId)
		{
			return agentCashierRepository.LoadUserCashWallets(userId);
		}

		protected override WalletAttributes WalletAttributes
		{
			get { return new WalletAttributes(WalletAttribute.External); }
		}

		protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
		{
			var setAdjustmentArgs = new BLSetAgentBalanceAdjustmentArgs(amount, comment, GetUserIds());
			return agentCashierRepository.SetCashAdjustment(setAdjustmentArgs);
		}
	}
}
