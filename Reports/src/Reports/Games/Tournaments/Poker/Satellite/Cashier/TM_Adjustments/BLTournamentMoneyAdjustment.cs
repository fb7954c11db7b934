/*
 * Turns a tournament money adjustment record into a report row. The constructor resolves the
 * player, the short ID and the change type once from the transport and the server. The properties
 * then only read those stored values. GetOrderProperties sets the column order, with base columns
 * such as Date, Amount and Comment mixed in.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using TLразд_CONVERT = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
	[ClassVersion("1.6")]
	internal class BLTournamentMoneyAdjustment : BLBaseAdjustment
	{
		private readonly TypesSelector type;
		private readonly BLPlayer player;
		private readonly int? shortId;
		private readonly string face;

		protected BLTournamentMoneyAdjustment(TTournamentMoneyAdjustment transport, IServer server)
			: base(transport, server)
		{
			this.player = TLразд_CONVERT.GetPlayer(transport.player, server);
			// When no player is resolved, the short ID stays null instead of throwing.
			this.shortId = this.player?.ShortId;
			// The change type is looked up in the same dictionary that the filter's Type selector
			// uses.
			this.type = TLразд_CONVERT.GetTypesSelector("DYID_TOURNAMENT_MONEY_CHANGE_TYPE", server, transport.type);
			this.face = transport.face;
		}

		protected BLTournamentMoneyAdjustment()
		{
		}

		[CommonCategory]
		[DisplayText("Short ID")]
		public int? ShortId => this.shortId;

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public PlayerExplorerLink Player => this.player == null ? null : new PlayerExplorerLink(this.player);

		[CommonCategory]
		[DisplayText("Type")]
		public TypesSelector Type => this.type;

		[CommonCategory]
		[DisplayText("Face")]
		public string Face => this.face;

		public override string GetCaption() => "TM Adjustment";

		public override string[] GetOrderProperties() =>
			new[]{
				"Face",
				"Date",
				"Initiator",
				"Type",
				"ShortId",
				"Player",
				"Amount",
				"Comment"
			};
	}
}
