/*
 * Renders PlayerNotes in a report cell. Format returns null for the value text, so the description
 * lists each existing note as HTML and an icon marks that notes exist. FormatDescription and
 * FormatIcon are public static so the gamer link descriptor can reuse them.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes
{
	using Com.Torsatra.ServiceManager.Reports.Base.Property;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes;
	using System.Drawing;
	using System.Net;
	using System.Text;

	internal class PlayerNotesPropertyDescriptor : ReportPropertyDescriptor<PlayerNotes>
	{
		public PlayerNotesPropertyDescriptor()
		{
			this.HasValueFormatter(Format);
			AsHtml();
			this.HasValueDescriptionFormatter(FormatDescription);
			this.AsValueDescriptionHtml();
			this.HasIconFormatter(FormatIcon);
		}

		private static string Format(PlayerNotes playerNotes)
		{
			return null;
		}

		public static string FormatDescription(PlayerNotes playerNotes)
		{
			var playerNote = playerNotes.PlayerNote;
			var opponentNote = playerNotes.OpponentNote;
			// The login and note texts are HTML-encoded because the description is registered as
			// HTML. The mark from ColorMarkConverter is inserted unencoded.
			var opponentLogin = WebUtility.HtmlEncode(playerNotes.OpponentLogin);
			var colorMarkConverter = new ColorMarkConverter();
			var description = new StringBuilder();
			if (playerNote != null)
			{
				var mark = colorMarkConverter.GetMark(playerNote.Mark);
				description.Append($"Player note on {opponentLogin}: {mark} {WebUtility.HtmlEncode(playerNote.Text)}");
			}

			if (opponentNote != null)
			{
				var mark = colorMarkConverter.GetMark(opponentNote.Mark);
				// A line break is added only before the opponent line. With no player note, the
				// output therefore begins with a line break.
				description.AppendLine();
				description.Append($"{opponentLogin} note on player: {mark} {WebUtility.HtmlEncode(opponentNote.Text)}");
			}

			return description.ToString();
		}

		public static Image FormatIcon(PlayerNotes playerNotes)
		{
			// The icon shows when at least one note exists; no notes give no icon.
			if (playerNotes.OpponentNote == null && playerNotes.PlayerNote == null)
			{
				return null;
			}

			return Properties.Resources.note_10x10;
		}
	}
}
