namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	/// <summary>
	/// A cell of a result, coloured by its sign.
	/// </summary>
	internal interface INetCellViewModel
	{
		bool Positive { get; }

		bool Negative { get; }
	}
}
