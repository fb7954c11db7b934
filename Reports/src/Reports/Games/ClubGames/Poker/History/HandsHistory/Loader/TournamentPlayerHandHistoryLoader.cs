/*
 * Loads the hands one player played in a tournament. The stored tournament and player ids are
 * converted when LoadHandsAsync runs and sent with the tournament-player hands method id through
 * the base loader.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader
{
	/// <summary>
	/// The hands one player played in a tournament.
	/// </summary>
	internal class TournamentPlayerHandHistoryLoader : HandHistoryLoader
	{
		private readonly BLBaseGUID tournamentId;
		private readonly BLBaseGUID playerId;

		public TournamentPlayerHandHistoryLoader(BLBaseGUID tournamentId, BLBaseGUID playerId, IServer server)
			: base(server)
		{
			this.tournamentId = tournamentId;
			this.playerId = playerId;
		}

		public override Task<IReadOnlyList<HistoryHand>> LoadHandsAsync()
		{
			// Uses its own filter type with tournamentGuid and tournamentPlayerGuid fields, not
			// the TPokerHandFilter of the other loaders.
			var filter = new TTournamentPlayerHandFilter
			{
				tournamentGuid = tournamentId.PrepareGuid(),
				tournamentPlayerGuid = playerId.PrepareGuid()
			};
			return LoadHandsAsync(MethodIdCM.GET_TOURNAMENT_PLAYER_HANDS_HISTORY, filter);
		}
	}
}
