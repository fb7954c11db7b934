/*
 * Specialises the base player-adjustment service for cash. It reads the available cash balance and
 * offers general wallets. On save it chooses the repository call by the chosen wallet's
 * attributes: external wallets go through the cash adjustment and internal wallets through the
 * tokens adjustment.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
	internal class PlayerCashAdjustmentService : BasePlayerAdjustmentService
	{
		public PlayerCashAdjustmentService(IReadOnlyList<BLPlayer> players, IServer server)
			: base(players, server)
		{
		}

		protected override Money GetBalance(BLPlayerBalance playerBalance)
		{
			// The balance shown is the available cash balance, not the bonus balance.
			return playerBalance.AvailableCashBalance;
		}

		protected override WalletAttributes WalletAttributes => WalletAttributes.General;

		protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
		{
			// The wallet type is looked up from the session data using the wallet carried by the
			// amount, so the amount must name a known wallet.
			WalletAttribute walletType = sessionData.GetWalletType(amount.Wallet).WalletAttribute;
			// External is checked first. A wallet flagged both External and Internal is therefore
			// saved as a cash adjustment.
			if (walletType.HasFlag(WalletAttribute.External))
			{
				return playerCashierRepository.SetCashAdjustment(amount, GetUserIds(), comment);
			}
			if (walletType.HasFlag(WalletAttribute.Internal))
			{
				// Internal wallets are adjusted as tokens, with the same amount, player ids and
				// comment.
				return playerCashierRepository.SetTokensAdjustment(amount, GetUserIds(), comment);
			}
			// A wallet with neither flag cannot be saved. The exception surfaces through the save
			// call instead of returning a task.
			throw new ArgumentOutOfRangeException("walletAttribute");
		}
	}
}
