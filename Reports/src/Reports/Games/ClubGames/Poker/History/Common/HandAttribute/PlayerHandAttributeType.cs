namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.HandAttribute
{
	/// <summary>
	/// Attributes the server marks a player's hand with; each has an id among its constants.
	/// </summary>
	internal enum PlayerHandAttributeType
	{
		Pbl,
		Fr,
		Fe,
		Fsh,
		NewPlayer
	}
}
