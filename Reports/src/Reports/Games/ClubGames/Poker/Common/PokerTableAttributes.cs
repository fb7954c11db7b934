namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
	using Com.Torsatra.ServiceManager.Reports.Common.Games;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// The attributes of a poker table, shown in a report cell, with the kind of game played there.
	/// </summary>
	internal class PokerTableAttributes : IComparable
	{
		public PokerTableAttributes(IReadOnlyList<PokerTableAttribute> attributes, GameMetaType gameMetaType)
		{
			Attributes = attributes ?? new PokerTableAttribute[0];
			GameMetaType = gameMetaType;
		}

		public IReadOnlyList<PokerTableAttribute> Attributes { get; }

		public GameMetaType GameMetaType { get; }

		public bool Contains(PokerTableAttribute attribute)
		{
			return Attributes.Contains(attribute);
		}

		public override string ToString()
		{
			return string.Join(", ", Attributes);
		}

		public int CompareTo(object obj)
		{
			return string.CompareOrdinal(ToString(), obj?.ToString());
		}
	}
}
