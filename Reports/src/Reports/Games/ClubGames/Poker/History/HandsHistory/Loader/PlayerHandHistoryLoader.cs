/*
 * Loads the poker hands of one player's game session. LoadHandsAsync wraps the stored session id
 * in a TPokerHandFilter and passes it, with the players' hands-history method id, to the base
 * loader's request method.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader
{
	/// <summary>
	/// The hands of one player's game session.
	/// </summary>
	internal class PlayerHandHistoryLoader : HandHistoryLoader
	{
		private readonly BLBaseGUID playerSessionId;

		public PlayerHandHistoryLoader(BLBaseGUID playerSessionId, IServer server)
			: base(server)
		{
			this.playerSessionId = playerSessionId;
		}

		public override Task<IReadOnlyList<HistoryHand>> LoadHandsAsync()
		{
			// Only gameSessionId is set, and every other filter field keeps its default.
			var filter = new TPokerHandFilter { gameSessionId = playerSessionId.PrepareGuid() };
			return LoadHandsAsync(MethodIdCM.GET_PLAYERS_POKER_HANDS_HISTORY, filter);
		}
	}
}
