namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common
{
	/// <summary>
	/// Attributes a poker table can carry; the server names each by an id of its constants.
	/// </summary>
	internal enum PokerTableAttribute
	{
		Anonymous,
		DisconnectionProtection,
		AllInCashout,
		Boost,
		Private
	}
}
