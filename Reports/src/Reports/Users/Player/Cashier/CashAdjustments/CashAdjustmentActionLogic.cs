/*
 * Wires the generic player-adjustment flow to cash. The base class holds the selected players and
 * server. CreateViewModel decides that a cash view model and a cash service are used.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
	internal class CashAdjustmentActionLogic : BasePlayerAdjustmentActionLogic
	{
		public CashAdjustmentActionLogic(BLPlayer player, IServer server)
			: base(player, server)
		{
		}

		public CashAdjustmentActionLogic(IReadOnlyList<BLPlayer> users, IServer server)
			: base(users, server)
		{
		}

		/// <summary>
		/// Builds the cash service over the players and server kept by the base, wrapped in the
		/// cash view model.
		/// </summary>
		protected override BaseAdjustmentViewModel CreateViewModel()
		{
			return new PlayerCashAdjustmentViewModel(new PlayerCashAdjustmentService(players, server));
		}
	}
}
