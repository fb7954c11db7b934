using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	/// <summary>
	/// The notes kept on a seated player; null when there are none.
	/// </summary>
	internal class BLPlayerNotesCell : BLCell
	{
		public BLPlayerNotesCell(TPlayerNotesCell transport)
			: base(transport)
		{
			Notes = transport.notes?.Select(note => new BLHandPlayerNotes(note)).ToList();
		}

		public IReadOnlyList<BLHandPlayerNotes> Notes { get; }
	}
}
