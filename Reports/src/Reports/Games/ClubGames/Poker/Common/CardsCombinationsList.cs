namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
	using Com.Torsatra.ServiceManager.TransportLayer;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// The card combinations a player made in a hand, shown in one cell as "name: cards", the dead
	/// ones marked.
	/// </summary>
	internal class CardsCombinationsList : IComparable
	{
		public CardsCombinationsList(THandHistoryCombination[] combinations)
		{
			Combinations = combinations ?? new THandHistoryCombination[0];
		}

		public IReadOnlyList<THandHistoryCombination> Combinations { get; }

		public override string ToString()
		{
			return string.Join("; ", Combinations.Select(combination =>
				$"{combination.name}: {combination.cards}{(combination.dead ? " (dead)" : "")}"));
		}

		public int CompareTo(object obj)
		{
			return string.CompareOrdinal(ToString(), obj?.ToString());
		}
	}
}
