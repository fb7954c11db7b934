namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
	/// <summary>
	/// Choices shared by the hand history windows of a session: whether amounts are shown in big
	/// blinds.
	/// </summary>
	internal class HandHistoryWindowConfig
	{
		public static HandHistoryWindowConfig Instance { get; } = new HandHistoryWindowConfig();

		public bool ConvertToBb { get; set; }
	}
}
