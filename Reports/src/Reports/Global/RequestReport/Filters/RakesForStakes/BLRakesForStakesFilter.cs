/*
 * Filter for requesting the rakes for stakes report. The reporting month is held by a
 * YearMonthFilter that Date reads and writes. The game list comes from the session's poker games
 * config. CreateTransport sends the month as a GUID and the year as a number, both taken from that
 * YearMonthFilter.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RakesForStakes
{
	/// <summary>
	/// Filter of the rakes for stakes report: the reporting month, the poker game, the currencies
	/// and faces.
	/// </summary>
	internal class BLRakesForStakesFilter : BLBaseRequestReportFilter
	{
		/// <summary>
		/// The single store behind Date, and the source of the month and year sent to the server.
		/// </summary>
		private readonly YearMonthFilter yearMonthFilter = new YearMonthFilter();

		public BLRakesForStakesFilter(IServer server) : base(server)
		{
			// Keys are game GUIDs and values are captions. ToDictionary throws if two poker games
			// share a GUID.
			GameType = new TypesSelector(SessionData.GamesConfig.PokerGamesDictionary.Values.ToDictionary(game => game.Guid, game => game.Caption), null);
			WalletTypes = new WalletGroupedMultiSelector(new SelectorParameters(server, null));
			Face = new FaceFilter(server);
		}

		/// <summary>
		/// The format shows only the month and year, since the day is not part of the request.
		/// </summary>
		[DisplayText("Reporting month")]
		[DisplayFormatString("MMMM yyyy")]
		[Required]
		public DateTime Date
		{
			get => yearMonthFilter.Date;
			set => yearMonthFilter.Date = value;
		}

		[DisplayText("Game")]
		[Required]
		public TypesSelector GameType { get; set; }

		[DisplayText("Currencies")]
		public WalletGroupedMultiSelector WalletTypes { get; set; }

		[DisplayText("Face")]
		public FaceFilter Face { get; set; }

		public override TReportFilter CreateTransport()
		{
			return new TRakesForStakesFilter
			{
				month = TLConverter.PrepareGuid(yearMonthFilter.Month),
				year = yearMonthFilter.Year,
				gameType = TLConverter.PrepareSelected(GameType),
				walletTypes = TLConverter.PrepareGUIDArray(WalletTypes.GetSelectedIds()),
				faces = TLConverter.PrepareNetworkNamesArray(Face)
			};
		}
	}
}
