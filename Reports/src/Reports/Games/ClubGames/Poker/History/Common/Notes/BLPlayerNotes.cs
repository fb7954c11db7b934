/*
 * A read-only note made of a mark and text, built from a TPlayerNotes transport. Both strings pass
 * through PrepareString once, at construction.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes
{
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.TransportLayer;

	public class BLPlayerNotes
	{
		public BLPlayerNotes(TPlayerNotes notes)
		{
			Mark = notes.mark.PrepareString();
			Text = notes.text.PrepareString();
		}

		public string Text { get; }
		public string Mark { get; }
	}
}
