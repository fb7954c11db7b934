/*
 * Shows one table from a windfall run as a poker tournament table row. It adds only a Windfall
 * column, a fixed caption and a display order of four columns.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using TLразд_CONVERT = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.TablesHistory
{
	[ClassVersion("1.0")]
	internal class BLPokerWindfallTable: BLBasePokerTournamentTable
	{
		protected BLPokerWindfallTable(TPokerTournamentTable transport, IServer server)
			: base(transport, server)
		{
		}

		protected BLPokerWindfallTable()
		{
		}
		
		[CommonCategory]
		[DisplayText("Windfall")]
		public string WindfallName => this.Caption;

		public override string GetCaption() => "Windfall Tables";

		public override string[] GetOrderProperties() =>
			new[] {
				"WindfallName",
				"Hands",
				"StartDate",
				"FinishDate",
			};

	}//end:class
}//end:namespace
