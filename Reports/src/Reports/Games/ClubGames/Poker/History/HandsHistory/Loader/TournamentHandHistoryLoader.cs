/*
 * Loads the hands of one tournament table within a period. LoadHandsAsync converts the stored
 * table id, tournament id and period into a TPokerHandFilter and sends it with the tournament
 * hands-history method id through the base loader.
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
	/// The hands played at one table of a tournament within a period.
	/// </summary>
	internal class TournamentHandHistoryLoader : HandHistoryLoader
	{
		private readonly BLBaseGUID tableId;
		private readonly BLBaseGUID tournamentId;
		private readonly BLDateTimeRange datePeriod;

		public TournamentHandHistoryLoader(BLBaseGUID tableId, BLBaseGUID tournamentId, BLDateTimeRange datePeriod, IServer server)
			: base(server)
		{
			this.tableId = tableId;
			this.tournamentId = tournamentId;
			this.datePeriod = datePeriod;
		}

		public override Task<IReadOnlyList<HistoryHand>> LoadHandsAsync()
		{
			// All three fields are set. This is the same filter type as the table loader's, but
			// with a tournament id added and a different method id.
			var filter = new TPokerHandFilter
			{
				tableId = tableId.PrepareGuid(),
				tournamentId = tournamentId.PrepareGuid(),
				period = datePeriod.PrepareDateRange()
			};
			return LoadHandsAsync(MethodIdCM.GET_TOURNAMENT_HANDS_HISTORY, filter);
		}
	}
}
