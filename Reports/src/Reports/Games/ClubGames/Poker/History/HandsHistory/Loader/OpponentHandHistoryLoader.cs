/*
 * Loads, through the base HandHistoryLoader, the hands of one tournament where the given hero
 * players met opponents. The ids are stored at construction and converted to transport form only
 * when LoadHandsAsync runs. They are sent with the tournament-opponent-statistics hands method id.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader
{
	/// <summary>
	/// The hands of a tournament in which the given players met.
	/// </summary>
	internal class OpponentHandHistoryLoader : HandHistoryLoader
	{
		private readonly BLBaseGUID tournamentId;
		/// <summary>
		/// Kept as given and converted on every load, so a lazy sequence is read at load time, once
		/// per call.
		/// </summary>
		private readonly IEnumerable<BLBaseGUID> heroPlayerIds;

		public OpponentHandHistoryLoader(BLBaseGUID tournamentId, IEnumerable<BLBaseGUID> heroPlayerIds, IServer server)
			: base(server)
		{
			this.tournamentId = tournamentId;
			this.heroPlayerIds = heroPlayerIds;
		}

		public override Task<IReadOnlyList<HistoryHand>> LoadHandsAsync()
		{
			var filter = new TPlayerTournamentOpponentStatisticsHandsFilter
			{
				tournamentId = tournamentId.PrepareGuid(),
				gamerIds = heroPlayerIds.PrepareGUIDArray()
			};
			return LoadHandsAsync(MethodIdCM.GET_PLAYER_TOURNAMENT_OPPONENT_STATISTICS_HANDS, filter);
		}
	}
}
