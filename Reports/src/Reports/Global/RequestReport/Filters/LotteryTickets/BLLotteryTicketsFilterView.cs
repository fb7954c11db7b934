/*
 * Formats the transport view of a lottery tickets filter for display: the lottery name, then
 * either the issue-date range or the ticket-number range. The choice is made on every read of
 * Properties, by whether the date range formatted to a non-null string.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets
{
	internal class BLLotteryTicketsFilterView : BLBaseReportFilterView
	{
		private readonly string leaderboardName;
		private readonly string issueDate;
		private readonly string number;

		public BLLotteryTicketsFilterView(TLotteryTicketsFilterView transport, IServer server) : base(transport, server)
		{
			// Taken as the server sent it, with no formatting.
			leaderboardName = transport.contestName;
			issueDate = FormatDateRange(transport.issueDate);
			number = FormatIntRange(transport.number);
		}

		public override IReadOnlyList<(string caption, object value)> Properties
		{
			get
			{
				var allProperties = new List<(string caption, object value)>
				{
					("Lottery", leaderboardName)
				};
				// Only one ticket row appears: the date row when the formatted date is non-null,
				// otherwise the number row, even when that formats to null.
				var ticketProperty = issueDate != null
					? ("Tickets issued date", issueDate)
					: ("Ticket numbers", number);
				allProperties.Add(ticketProperty);

				return allProperties;
			}
		}
	}
}
