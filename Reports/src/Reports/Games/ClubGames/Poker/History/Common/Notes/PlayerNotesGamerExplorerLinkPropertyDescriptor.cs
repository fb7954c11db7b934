/*
 * Formats a gamer link cell with note details. It delegates to PlayerNotesPropertyDescriptor for
 * the HTML description and the icon, which is placed on the right, so notes on a nickname link
 * render the same as in a plain notes column.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes
{
	using Com.Torsatra.ServiceManager.Reports.Base.Property;
	using System.Drawing;

	internal class PlayerNotesGamerExplorerLinkPropertyDescriptor : ReportPropertyDescriptor<PlayerNotesGamerExplorerLink>
	{
		public PlayerNotesGamerExplorerLinkPropertyDescriptor()
		{
			this.HasValueDescriptionFormatter(FormatDescription);
			this.AsValueDescriptionHtml();
			this.HasIconFormatter(FormatIcon);
			this.AsRightIcon();
		}

		private static string FormatDescription(PlayerNotesGamerExplorerLink link)
		{
			return PlayerNotesPropertyDescriptor.FormatDescription(link.PlayerNotes);
		}

		private static Image FormatIcon(PlayerNotesGamerExplorerLink link)
		{
			return PlayerNotesPropertyDescriptor.FormatIcon(link.PlayerNotes);
		}
	}
}
