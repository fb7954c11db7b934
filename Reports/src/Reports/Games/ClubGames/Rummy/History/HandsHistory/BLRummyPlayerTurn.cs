/*
 * Wraps one player turn: the remaining-cards text and the turn's actions, with each transport
 * action wrapped in a BLRummyAction in order.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	internal class BLRummyPlayerTurn
	{
		private readonly string remainingCards;
		private readonly List<BLRummyAction> actions;

		public BLRummyPlayerTurn(TRummyPlayerTurn transport)
		{
			remainingCards = transport.remainingCards;
			actions = new List<BLRummyAction>();
			foreach (TRummyAction tAction in transport.actions)
			{
				actions.Add(new BLRummyAction(tAction));
			}
		}

		public string RemainingCards { get { return remainingCards; } }

		/// <summary>
		/// Each call returns a new read-only wrapper, so callers cannot add or remove actions.
		/// </summary>
		public ICollection<BLRummyAction> Actions { get { return actions.AsReadOnly(); } }
	}
}
