/*
 * A gamer explorer link that also carries the PlayerNotes for that gamer. This lets its property
 * descriptor show a note description and icon alongside the link.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes
{
	using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using System;

	internal class PlayerNotesGamerExplorerLink : GamerExplorerLink
	{
		public PlayerNotesGamerExplorerLink(BLGamer gamer, IComparable value, PlayerNotes playerNotes) : base(gamer, value)
		{
			PlayerNotes = playerNotes;
		}

		public PlayerNotes PlayerNotes { get; }
	}
}
