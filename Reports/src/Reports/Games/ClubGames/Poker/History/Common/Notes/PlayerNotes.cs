/*
 * An immutable holder pairing the player's note, the opponent's note on the player and the
 * opponent's login. Either note, and the login, may be null.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes
{
	internal class PlayerNotes
	{
		public PlayerNotes(BLPlayerNotes playerNote, BLPlayerNotes opponentNote, string opponentLogin)
		{
			PlayerNote = playerNote;
			OpponentNote = opponentNote;
			OpponentLogin = opponentLogin;
		}

		public string OpponentLogin { get; }
		public BLPlayerNotes PlayerNote { get; }
		public BLPlayerNotes OpponentNote { get; }
	}
}
