/*
 * Specialises the base player-adjustment service for bonus money. It reads each player's available
 * bonus balance, limits the choice to general wallets, and saves an adjustment by building
 * bonus-adjustment arguments for the selected players. It then sends them through the cashier
 * repository, and the returned task completes with the async call result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
	internal class PlayerBonusMoneyAdjustmentService : BasePlayerAdjustmentService
	{
		public PlayerBonusMoneyAdjustmentService(IReadOnlyList<BLPlayer> players, IServer server)
			: base(players, server)
		{
		}

		/// <summary>
		/// The balance shown and adjusted is the available bonus balance, not the cash balance.
		/// </summary>
		protected override Money GetBalance(BLPlayerBalance playerBalance)
		{
			return playerBalance.AvailableBonusBalance;
		}

		/// <summary>
		/// Restricts the wallets offered for this adjustment to those with the General attribute.
		/// </summary>
		protected override WalletAttributes WalletAttributes => WalletAttributes.General;

		protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
		{
			// GetUserIds from the base supplies the ids of the players this service was built
			// with. The same amount and comment apply to every one of them.
			BLSetPlayerBonusAdjustmentArgs args = new BLSetPlayerBonusAdjustmentArgs(amount, comment, GetUserIds());
			return playerCashierRepository.SetBonusAdjustment(args);
		}
	}
}
