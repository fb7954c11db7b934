namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
	/// <summary>
	/// Where a hand history window's hands come from: its loader, the rows of a report, or a
	/// search.
	/// </summary>
	internal enum ViewMode
	{
		Regular,
		HandsFromReport,
		FoundHands
	}
}
