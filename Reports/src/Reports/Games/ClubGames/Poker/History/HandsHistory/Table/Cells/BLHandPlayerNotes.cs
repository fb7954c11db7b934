using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	/// <summary>
	/// A note a player keeps on another player: its colour mark and its text.
	/// </summary>
	internal class BLHandPlayerNotes
	{
		public BLHandPlayerNotes(THandPlayerNotes transport)
		{
			Nickname = transport.nickname;
			Mark = transport.mark;
			Text = transport.text;
		}

		public string Nickname { get; }

		public string Mark { get; }

		public string Text { get; }
	}
}
