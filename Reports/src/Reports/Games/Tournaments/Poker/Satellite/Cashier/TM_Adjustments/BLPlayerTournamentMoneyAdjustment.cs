/*
 * Presents a tournament money adjustment in a player's own cashier view. It differs from the base
 * adjustment only in its caption and in a column order that leaves out ShortId, since the player
 * is already known.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using TLразд_CONVERT = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
	[Serializable]
	[ClassVersion("1.4")]
	internal class BLPlayerTournamentMoneyAdjustment : BLTournamentMoneyAdjustment
	{
		protected BLPlayerTournamentMoneyAdjustment(TTournamentMoneyAdjustment transport, IServer server)
			: base(transport, server)
		{
		}

		protected BLPlayerTournamentMoneyAdjustment()
		{
		}

		public override string GetCaption() => "Player TM Adjustment";

		public override string[] GetOrderProperties() =>
			new[]{
				"Face",
				"Date",
				"Initiator",
				"Type",
				"Player",
				"Amount",
				"Comment"
			};
	}
}
