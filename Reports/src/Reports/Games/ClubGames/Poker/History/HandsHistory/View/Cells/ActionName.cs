namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	/// <summary>
	/// The name of an action as a cell shows it, and as its legend spells it out.
	/// </summary>
	internal class ActionName
	{
		public ActionName(string display, string full)
		{
			Display = display;
			Full = full;
		}

		public string Display { get; }

		public string Full { get; }
	}
}
