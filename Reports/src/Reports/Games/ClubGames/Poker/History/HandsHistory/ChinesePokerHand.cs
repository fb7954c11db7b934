/*
 * History hand for Chinese poker. It adds the match number, the point score as a decimal, and the
 * list of disconnection-protected players to the base HistoryHand. The player-less constructor
 * passes a null player to the base.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
	internal class ChinesePokerHand : HistoryHand
	{
		public ChinesePokerHand(TChinesePokerHand hand, IServer server)
			: this(hand, null, server)
		{
		}

		public ChinesePokerHand(TChinesePokerHand hand, TPlayerHistoryHand player, IServer server)
			: base(hand, player, server)
		{
			MatchNumber = hand.matchNumber;
			PointScore = hand.pointScore.GetDecimal();
			DisconnectedPlayers = hand.disconnectionProtectedPlayers;
		}

		public long MatchNumber { get; }

		public decimal PointScore { get; }

		public IReadOnlyList<string> DisconnectedPlayers { get; }
	}
}
