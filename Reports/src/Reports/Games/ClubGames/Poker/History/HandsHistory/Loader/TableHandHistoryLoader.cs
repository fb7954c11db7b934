/*
 * Loads the poker hands of one table within a date range. The table id and period go into a
 * TPokerHandFilter, which is passed with the poker hands-history method id to the base loader's
 * request method.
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
	/// The hands played at one table within a period.
	/// </summary>
	internal class TableHandHistoryLoader : HandHistoryLoader
	{
		private readonly BLBaseGUID tableId;
		private readonly BLDateTimeRange dateRange;

		public TableHandHistoryLoader(BLBaseGUID tableId, BLDateTimeRange dateRange, IServer server)
			: base(server)
		{
			this.tableId = tableId;
			this.dateRange = dateRange;
		}

		public override Task<IReadOnlyList<HistoryHand>> LoadHandsAsync()
		{
			// The filter type is the one the session loader uses, but here it carries a table and
			// a period, and the method id selects the server query.
			var filter = new TPokerHandFilter { tableId = tableId.PrepareGuid(), period = dateRange.PrepareDateRange() };
			return LoadHandsAsync(MethodIdCM.GET_POKER_HANDS_HISTORY, filter);
		}
	}
}
