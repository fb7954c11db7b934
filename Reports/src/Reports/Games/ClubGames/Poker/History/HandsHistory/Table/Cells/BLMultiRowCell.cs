using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	/// <summary>
	/// A cell holding several cells, one under the other (the actions of a player in a round).
	/// </summary>
	internal class BLMultiRowCell : BLCell
	{
		public BLMultiRowCell(TMultiRowCell transport, IServer server)
			: base(transport)
		{
			Subcells = (transport.subcells ?? new TCell[0]).Select(cell => Create(cell, server)).ToList();
		}

		public IReadOnlyList<BLCell> Subcells { get; }
	}
}
