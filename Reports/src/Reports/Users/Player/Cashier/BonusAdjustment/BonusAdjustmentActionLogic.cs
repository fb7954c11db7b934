/*
 * Wires the generic player-adjustment flow to bonus money. The base class holds the selected
 * player or players and the server. This class only decides which view model and service are used
 * when the flow runs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
	internal class BonusAdjustmentActionLogic : BasePlayerAdjustmentActionLogic
	{
		/// <summary>
		/// One constructor takes a single player and the other a list. Both hand off to the base,
		/// which fills the players and server fields used below.
		/// </summary>
		public BonusAdjustmentActionLogic(BLPlayer player, IServer server)
			: base(player, server)
		{
		}

		public BonusAdjustmentActionLogic(IReadOnlyList<BLPlayer> users, IServer server)
			: base(users, server)
		{
		}

		/// <summary>
		/// Builds a new bonus-money service over the current players and server, wrapped in the
		/// bonus view model.
		/// </summary>
		protected override BaseAdjustmentViewModel CreateViewModel()
		{
			return new PlayerBonusAdjustmentViewModel(new PlayerBonusMoneyAdjustmentService(players, server));
		}
	}
}
