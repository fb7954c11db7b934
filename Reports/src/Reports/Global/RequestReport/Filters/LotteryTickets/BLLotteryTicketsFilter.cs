/*
 * Filter for the lottery tickets of one leaderboard, sent as contestGuid with an issue-date range
 * and a ticket-number range. The leaderboard is fixed at construction; the two ranges are exposed
 * without setters, so edits go into the instances created here and CreateTransport reads them.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using BLDateTimeRange = Com.Torsatra.ServiceManager.BizLogic.BLDateTimeRange;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets
{
	internal class BLLotteryTicketsFilter : BLBaseRequestReportFilter
	{
		private readonly BLBaseGUID leaderboardId;
		private readonly BLDateTimeRange issueDate;
		private readonly BLIntRangeFilter number;

		public BLIntRangeFilter Number => number;
		public BLDateTimeRange IssueDate => issueDate;

		/// <summary>
		/// Needs no server and skips the base server constructor, unlike the other filters here.
		/// </summary>
		public BLLotteryTicketsFilter(BLBaseGUID leaderboardId)
		{
			this.leaderboardId = leaderboardId;
			issueDate = new BLDateTimeRange();
			number = new BLIntRangeFilter();
		}

		public override TReportFilter CreateTransport()
		{
			// Both ranges are always sent; the view side shows only one of them.
			var transport = new TLotteryTicketsFilter
			{
				issueDate = TLConverter.PrepareDateRange(issueDate),
				number = TLConverter.PrepareInRangeFilter(number),
				contestGuid = TLConverter.PrepareGuid(leaderboardId)
			};

			return transport;
		}
	}
}
