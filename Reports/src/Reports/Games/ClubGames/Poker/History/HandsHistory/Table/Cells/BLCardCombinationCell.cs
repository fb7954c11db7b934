using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	/// <summary>
	/// The cards of a combination with its name; dead and fantasy as the server marks them.
	/// </summary>
	internal class BLCardCombinationCell : BLCardsCell
	{
		public BLCardCombinationCell(TCardCombinationCell transport)
			: base(transport)
		{
			CombinationName = transport.combinationName;
			Dead = transport.dead;
			Fantasy = transport.fantasy;
		}

		public string CombinationName { get; }

		public bool Dead { get; }

		public bool Fantasy { get; }
	}
}
