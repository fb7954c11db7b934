namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;

	/// <summary>
	/// The colour marks players put on their notes about other players: each mark is a colour
	/// name, shown as a square of that colour.
	/// </summary>
	internal class ColorMarkConverter
	{
		private static readonly string[] Colors = { "red", "orange", "yellow", "green", "blue", "purple", "gray" };

		/// <summary>
		/// Each mark with its caption, e.g. "red" with "Red".
		/// </summary>
		public IDictionary<string, string> Names { get; } =
			Colors.ToDictionary(color => color, color => char.ToUpperInvariant(color[0]) + color.Substring(1));

		/// <summary>
		/// The mark as HTML: a coloured square for a colour mark, its text for any other, nothing
		/// for none.
		/// </summary>
		public string GetMark(string mark)
		{
			if (string.IsNullOrEmpty(mark))
			{
				return string.Empty;
			}

			string color = mark.ToLowerInvariant();
			return Colors.Contains(color) ? $"<font color=\"{color}\">&#9632;</font>" : WebUtility.HtmlEncode(mark);
		}
	}
}
