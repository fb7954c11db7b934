/*
 * Opens the tournament money adjustment dialog for one player or for several players. The base
 * class holds the players and the server, and this class supplies only the view model built around
 * an adjustment service for them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.TMAdjustment;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
	class TournamentMoneyAdjustmentActionLogic : BasePlayerAdjustmentActionLogic
	{
		public TournamentMoneyAdjustmentActionLogic(BLPlayer player, IServer server) : base(player, server) { }
		public TournamentMoneyAdjustmentActionLogic(IReadOnlyList<BLPlayer> users, IServer server) : base(users, server) { }

		/// <summary>
		/// Called by the base flow. The service gets the base's players and server, so a single
		/// player and a list of players take the same path.
		/// </summary>
		protected override BaseAdjustmentViewModel CreateViewModel()
			=> new PlayerTournamentMoneyAdjustmentViewModel(new PlayerTournamentMoneyAdjustmentService(this.players, this.server));

	}
}
