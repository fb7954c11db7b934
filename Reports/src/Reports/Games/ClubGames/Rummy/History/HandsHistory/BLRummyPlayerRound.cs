/*
 * Builds one player's view of a rummy round from its transport: nickname, result text, points
 * change, total points, final remaining cards, and one BLRummyPlayerTurn per transport turn in the
 * same order.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	internal class BLRummyPlayerRound
	{
		private readonly string nickname;
		private readonly string playerRoundResult;
		private readonly int pointsChange;
		private readonly int totalPoints;
		private readonly List<BLRummyPlayerTurn> turns;
		private readonly string finalRemainingCards;

		public BLRummyPlayerRound(TRummyPlayerRound transport)
		{
			nickname = transport.nickname;
			playerRoundResult = transport.playerRoundResult;
			pointsChange = transport.pointsChange;
			totalPoints = transport.totalPoints;
			finalRemainingCards = transport.finalRemainingCards;
			turns = new List<BLRummyPlayerTurn>();
			// An empty turns array gives an empty list, and a null one throws here.
			foreach (TRummyPlayerTurn tTurn in transport.turns)
			{
				turns.Add(new BLRummyPlayerTurn(tTurn));
			}
		}

		public string Nickname { get { return nickname; } }

		public string PlayerRoundResult { get { return playerRoundResult; } }

		public int PointsChange { get { return pointsChange; } }

		public int TotalPoints { get { return totalPoints; } }

		/// <summary>
		/// Unlike BLRummyPlayerTurn.Actions, this returns the list itself and not a read-only view.
		/// </summary>
		public IList<BLRummyPlayerTurn> Turns { get { return turns; } }

		public string FinalRemainingCards { get { return finalRemainingCards; } }
	}
}
