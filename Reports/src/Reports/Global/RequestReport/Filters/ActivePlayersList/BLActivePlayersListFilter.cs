/*
 * Filter for requesting the active players list. The constructor gives every field a usable
 * starting value: selectors filled from server dictionaries by key, empty date ranges, and today's
 * date for balances. CreateTransport converts each field with the matching TLConverter helper into
 * the server's filter type. The visible columns come from the session's columns config, so the
 * choice of columns follows that config rather than this class.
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

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ActivePlayersList
{
	/// <summary>
	/// Filter of the active players list: the date the balances are shown on, the players'
	/// personal data, status and dates, and the columns of the list (those of the session's
	/// columns config).
	/// </summary>
	internal class BLActivePlayersListFilter : BLBaseRequestReportFilter
	{
		public BLActivePlayersListFilter(IServer server) : base(server)
		{
			// DateTime.Today has no time part, so balances default to the start of the current
			// day.
			BalanceDate = DateTime.Today;
			Face = new FaceFilter(server);
			// Each selector is filled from the server dictionary with the given key.
			Country = TLConverter.GetListSelector("SYNTH_COUNTRIES", server);
			Sex = TLConverter.GetListSelector("DYID_PLAYER_SEXTYPE", server);
			Status = TLConverter.GetListSelector("DYID_PLAYER_STATUS", server);
			BirthdayMonth = TLConverter.GetListSelector("DYID_MONTHS", server);
			RegistrationDate = new BLDateTimeRange();
			LastLoginDate = new BLDateTimeRange();
			Wallets = new WalletGroupedMultiSelector(new SelectorParameters(server, null));
			// All groups of the columns config are flattened into one id-to-caption dictionary.
			// ToDictionary throws if the same id appears in two groups.
			VisibleColumns = new MultiSelector<BLBaseGUID, string>(SessionData.ActivePlayersListColumnsConfig
				.SelectMany(group => group.Values).ToDictionary(pair => pair.Key, pair => pair.Value));
		}

		[DisplayText("Show balances on")]
		[Required]
		public DateTime BalanceDate { get; set; }

		[DisplayText("Face")]
		public FaceFilter Face { get; set; }

		[DisplayText("Email")]
		[EditMaskString(EditMaskKeys.EditMaskString)]
		public string Email { get; set; }

		[DisplayText("Phone")]
		[EditMaskString(EditMaskKeys.EditMaskString)]
		public string Phone { get; set; }

		[DisplayText("Country")]
		public ListSelector Country { get; set; }

		[DisplayText("State")]
		[EditMaskString(EditMaskKeys.EditMaskString)]
		public string State { get; set; }

		[DisplayText("City")]
		[EditMaskString(EditMaskKeys.EditMaskString)]
		public string City { get; set; }

		[DisplayText("ZIP code")]
		[EditMaskString(EditMaskKeys.EditMaskString)]
		public string ZipCode { get; set; }

		[DisplayText("Sex")]
		public ListSelector Sex { get; set; }

		[DisplayText("Birthday month")]
		public ListSelector BirthdayMonth { get; set; }

		[DisplayText("Current status")]
		public ListSelector Status { get; set; }

		/// <summary>
		/// Nullable, so "not set" can be sent apart from true and false. The value is passed to the
		/// server as it stands.
		/// </summary>
		[DisplayText("Trusted")]
		public bool? Trusted { get; set; }

		[DisplayText("Receive news")]
		public bool? ReceiveNews { get; set; }

		[DisplayText("Registration date")]
		public BLDateTimeRange RegistrationDate { get; set; }

		[DisplayText("Last login")]
		public BLDateTimeRange LastLoginDate { get; set; }

		[DisplayText("Currencies")]
		public WalletGroupedMultiSelector Wallets { get; set; }

		[DisplayText("Visible columns")]
		public MultiSelector<BLBaseGUID, string> VisibleColumns { get; set; }

		public override TReportFilter CreateTransport()
		{
			return new TActivePlayersListFilter
			{
				balanceDate = BalanceDate,
				face = TLConverter.PrepareNetworkNamesArray(Face),
				email = TLConverter.PrepareString(Email),
				phone = TLConverter.PrepareString(Phone),
				country = TLConverter.PrepareGUIDArray(Country),
				state = TLConverter.PrepareString(State),
				city = TLConverter.PrepareString(City),
				zipCode = TLConverter.PrepareString(ZipCode),
				sex = TLConverter.PrepareGUIDArray(Sex),
				birthdayMonth = TLConverter.PrepareGUIDArray(BirthdayMonth),
				status = TLConverter.PrepareGUIDArray(Status),
				trusted = Trusted,
				receiveNews = ReceiveNews,
				registrationDate = TLConverter.PrepareDateRange(RegistrationDate),
				lastLoginDate = TLConverter.PrepareDateRange(LastLoginDate),
				wallets = TLConverter.PrepareGUIDArray(Wallets.GetSelectedIds()),
				visibleColumns = TLConverter.PrepareGUIDArray(VisibleColumns)
			};
		}
	}
}
