/*
 * Request-report filter for one month's revenue from players. It gathers country, face, wallet,
 * revenue-type, login and nickname choices plus a reporting month. The month lives in a private
 * YearMonthFilter exposed through Date, and CreateTransport sends it as separate month and year.
 * Revenue types are split into game meta types, turned into ids with GameMetaTypeEnumConverter,
 * and remote game ids, and both go out as GUID arrays. GetOrderProperties sets the editing order,
 * which the view's display rows follow.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using F = Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.MonthlyRevenueFromPlayers
{
	internal class BLMonthlyRevenueFromPlayersFilter : BLBaseRequestReportFilter
	{
		/// <summary>
		/// Backs Date; only its Month and Year leave this class.
		/// </summary>
		private readonly YearMonthFilter yearMonthFilter;

		public BLMonthlyRevenueFromPlayersFilter(IServer server) : base(server)
		{
			// Countries come from the server list under this fixed key.
			Country = TLConverter.GetListSelector("SYNTH_COUNTRIES", server);
			WalletType = new WalletSelector(WalletAttributes.General, server);
			yearMonthFilter = new YearMonthFilter();
			Face = new FaceFilter(server);
			GameCategories = new GameCategoriesSelector(server);
		}

		[DisplayText("Player country")]
		public ListSelector Country { get; set; }

		[DisplayText("Face")]
		public FaceFilter Face { get; set; }

		/// <summary>
		/// False unless set, so by default players without revenue are left out.
		/// </summary>
		[DisplayText("Include players without revenue")]
		public bool IncludePlayersWithoutRevenue { get; set; }

		[DisplayText("Player login")]
		[EditMaskString(EditMaskKeys.EditMaskFileName)]
		public string LoginMask { get; set; }

		[DisplayText("Player nickname")]
		[EditMaskString(EditMaskKeys.EditMaskString)]
		public string NicknameMask { get; set; }

		/// <summary>
		/// Edited as a single date, but only its month and year are kept and sent.
		/// </summary>
		[DisplayText("Reporting month")]
		[DisplayFormatString("MMMM yyyy")]
		[Required]
		public DateTime Date
		{
			get => yearMonthFilter.Date;
			set => yearMonthFilter.Date = value;
		}

		[DisplayText("Currency")]
		[Feature(F.MULTIPLE_GENERAL_WALLETS)]
		public WalletSelector WalletType { get; set; }

		[DisplayText("Revenue type")]
		public GameCategoriesSelector GameCategories { get; set; }

		public override WebDocPage WebDocPage
		{
			get { return WebDocPages.DOCS_URL_REQREPORTS_REVENUE_PER_PLAYER_BY_DAYS; }
		}

		public override TReportFilter CreateTransport()
		{
			// Both lists come from one selector: built-in game meta types and remote games.
			var selectedGameMetaTypes = GameCategories.GetGameMetaTypeIds();
			var selectedRemoteGames = GameCategories.GetRemoteGameIds();

			return new TMonthlyRevenueFromPlayersFilter
			{
				country = TLConverter.PrepareGUIDArray(Country),
				month = TLConverter.PrepareGuid(yearMonthFilter.Month),
				year = yearMonthFilter.Year,
				includePlayersWithoutRevenue = IncludePlayersWithoutRevenue,
				face = TLConverter.PrepareNetworkNamesArray(Face),
				loginMask = TLConverter.PrepareString(LoginMask),
				nicknameMask = TLConverter.PrepareString(NicknameMask),
				walletType = TLConverter.PrepareGuid(WalletType.SelectedWalletId),
				gameMetaTypes = TLConverter.PrepareGuidArray(new GameMetaTypeEnumConverter(Constants.GameMetaTypes).CreateIdsList(selectedGameMetaTypes)), 
				remoteGameIds = TLConverter.PrepareGuidArray(selectedRemoteGames)
			};
		}

		public override string[] GetOrderProperties()
		{
			// Date comes first; the view's Properties uses this same order.
			return new[]
			{
				nameof(Date),
				nameof(WalletType),
				nameof(GameCategories),
				nameof(IncludePlayersWithoutRevenue),
				nameof(LoginMask),
				nameof(NicknameMask),
				nameof(Country),
				nameof(Face)
			};
		}

		/// <summary>
		/// Leaves every selector null, so CreateTransport cannot run on such an instance until they
		/// are assigned.
		/// </summary>
		protected BLMonthlyRevenueFromPlayersFilter()
		{
		}
	}
}
