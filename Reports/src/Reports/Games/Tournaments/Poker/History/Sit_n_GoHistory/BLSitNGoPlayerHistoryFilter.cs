/*
 * Holds the search conditions for a poker Sit'n'go player history report, exposes them as
 * filter-category properties, and turns them into a TPokerTournamentPlayerHistoryFilter for the
 * transport layer. GetTransport creates the transport object and passes it to InitFilter.
 * InitFilter copies this class's player, device, client and fraud conditions, then hands the
 * object to the base InitFilter to fill the shared Sit'n'go fields. GetOrderProperties gives the
 * property names in their listed order. The player ID list is marked NonSerialized, so it does not
 * survive serialization of the filter.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using static Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory
{
	/// <summary>Poker Sit'n'go player history filter business logic.</summary>
	[Serializable]
	[ClassVersion("1.18")]
	[Paging]
	internal class BLSitNGoPlayerHistoryFilter: BLBaseSitNGoHistoryFilter, IGUIDListFilter
	{
		#region Variables Declaration

		/// <summary>
		/// Kept as a BLBaseGUID; the LoginDeviceIds property converts it to and from the short
		/// string form.
		/// </summary>
		private BLBaseGUID loginDeviceIds;
		protected String ipAddress;
		[SessionClientSelector(true)]
		private SessionClientSelector clients;
		[DictionarySelector("DYID_OPERATING_SYSTEM_TYPE", false)]
		private ListSelector operatingSystems;
		/// <summary>
		/// A null value is copied unchanged into the transport filter's entryNumber.
		/// </summary>
		private Int32? entryNumber;
		[DictionarySelector("DYID_TOURNAMENT_PLAYER_STATUS", skipDefault:true)]
		private ListSelector tournamentPlayerStatus;
		/// <summary>
		/// NonSerialized, so after deserialization this stays at its default until it is set again
		/// through Ids.
		/// </summary>
		[NonSerialized]
		private BLGUIDList playersIds;
		[BooleanSelector("Yes", "No")]
		private BooleanSelector wasBanned;
		/// <summary>
		/// Offers the listed attribute groups, with the tournament jackpot attribute excluded from
		/// the choices.
		/// </summary>
		[TournamentGroupSelector(
			TournamentAttributeGroup.Gameplay,
			TournamentAttributeGroup.Seats,
			TournamentAttributeGroup.OfcFantasy,
			TournamentAttributeGroup.Contributions,
			TournamentAttributeGroup.Prizes,
			TournamentAttributeGroup.Satellites,
			TournamentAttributeGroup.Other
		)]
		[ExcludeTournamentGroupSelector(TournamentAttribute.TournamentJackpot)]
		private TournamentGroupAttributesMultiSelector tournamentAttribute;
		[DictionarySelector("DYID_CAPTCHA_RESULT", skipDefault:true)]
		private ListSelector captchaResult;

		#endregion // Variables Declaration

		/// <summary>Class constructor.</summary>
		/// <param name="server">Server object.</param>
		protected BLSitNGoPlayerHistoryFilter(IServer server): base(server)
		{
		}

		/// <summary>Class constructor for serialization support.</summary>
		/// <param name="si">The <see cref='SerializationInfo'/> with data.</param>
		/// <param name="ctx">The source for this deserialization.</param>
		protected BLSitNGoPlayerHistoryFilter(SerializationInfo si, StreamingContext ctx): base(si, ctx)
		{
		}

		#region Interface IHistoryIpFilter

		/// <summary>IP address.</summary>
		[FilterCategory]
		[DisplayText("IP address")]
		[EditMaskString(EditMaskKeys.IP)]
		[InPlaceValidation]
		public string IpAddress
		{
			get => ipAddress;
			set => ipAddress = value;
		}

		/// <summary>Device ID.</summary>
		[FilterCategory]
		[DisplayText("Device ID")]
		[EditMaskString(EditMaskKeys.DeviceId)]
		public string LoginDeviceIds
		{
			// Returns the stored device ID in short string form through BLHelper.
			get => BLHelper.GuidToShortString(loginDeviceIds);
			// Assigning null clears the device ID; any other string is parsed by the BLBaseGUID
			// constructor.
			set => loginDeviceIds = value != null ? new BLBaseGUID(value) : null;
		}

		#endregion // Interface IHistoryIpFilter

		#region Interface IHistoryClientFilter

		[FilterCategory]
		[DisplayText("Clients")]
		public SessionClientSelector Clients
		{
			get => clients;
			set => clients = value;
		}

		#endregion // Interface IHistoryClientFilter

		#region Interface IHistoryGameFilter

		/// <summary>OS selector.</summary>
		[FilterCategory]
		[DisplayText("OS")]
		public ListSelector OperatingSystems
		{
			get => operatingSystems;
			set => operatingSystems = value;
		}

		#endregion //Interface IHistoryGameFilter

		/// <summary>Gets or sets entry number.</summary>
		[FilterCategory]
		[DisplayText("Entry #")]
		[EditMaskString(EditMaskKeys.Number)]
		[Feature(FeatureKeys.MULTYENTRY_TOURNAMENTS)]
		public Int32? EntryNumber
		{
			get => entryNumber;
			set => entryNumber = value;
		}

		/// <summary>Gets or sets player status.</summary>
		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector TournamentPlayerStatus
		{
			get => tournamentPlayerStatus;
			set => tournamentPlayerStatus = value;
		}

		/// <summary>Gets or sets Sit'n'go statuses.</summary>
		[FilterCategory]
		[DisplayText("Sit'n'go status")]
		public ListSelector SitNGoStatuses { get => Statuses; set => Statuses = value; }	// base

		/// <summary>Gets or sets players' IDs.</summary>
		public BLGUIDList Ids
		{
			get => playersIds;
			set => playersIds = value;
		}

		/// <summary>Gets or sets WasBanned selector.</summary>
		[FilterCategory]
		[DisplayText("Was banned")]
		public BooleanSelector WasBanned
		{
			get => wasBanned;
			set => wasBanned = value;
		}

		/// <summary>Gets or sets tournament attributes.</summary>
		[FilterCategory]
		[DisplayText("Attribute")]
		public TournamentGroupAttributesMultiSelector Attribute
		{
			get => tournamentAttribute;
			set => tournamentAttribute = value;
		}

		[FilterCategory]
		[DisplayText("CAPTCHA")]
		public ListSelector CaptchaResult
		{
			get => captchaResult;
			set => captchaResult = value;
		}
		
		/// <summary>
		/// Auto-property with no selector attribute; it is null until assigned and is read directly
		/// in InitFilter.
		/// </summary>
		[FilterCategory]
		[DisplayText("3rd-party soft")]
		public ThirdPartySoftSelector ThirdPartySoft { get; set; }

		/// <summary>
		/// Returns the filter object it created, not InitFilter's return value, so only
		/// InitFilter's changes to that object matter.
		/// </summary>
		public override object GetTransport()
		{
			TPokerTournamentPlayerHistoryFilter filter = new TPokerTournamentPlayerHistoryFilter();
			InitFilter(filter);

			return filter;
		}

		/// <summary>
		/// The cast throws InvalidCastException unless the argument is a
		/// TPokerTournamentPlayerHistoryFilter, so any caller or subclass must pass that type or a
		/// type derived from it.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			TPokerTournamentPlayerHistoryFilter filter = (TPokerTournamentPlayerHistoryFilter)baseFilter;

			// Each selector is converted to a GUID array by TLConverter; the string goes through
			// PrepareString.
			filter.ipAddress = TLConverter.PrepareString(ipAddress);
			filter.loginDeviceIds = TLConverter.PrepareGUIDArray(loginDeviceIds);
			filter.clients = TLConverter.PrepareGUIDArray(clients);
			filter.operatingSystems = TLConverter.PrepareGUIDArray(operatingSystems);
			filter.playerIdList = TLConverter.PrepareGUIDArray(playersIds);
			filter.entryNumber = entryNumber;
			filter.playerStatus = TLConverter.PrepareGUIDArray(tournamentPlayerStatus);
			// A new fraud sub-filter is built on each call. WasBanned is dereferenced here, so it
			// must be non-null before conversion.
			filter.fraudFilter = new TFraudFilter
			{
				captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
				thirdPartySoft = TLConverter.PrepareGUIDArray(ThirdPartySoft),
				banned = WasBanned.Selected
			};
			// Attribute is dereferenced here as well, so it must also be non-null; its States are
			// converted by TLConverter.
			filter.attributes = TLConverter.PrepareAttributeStates(Attribute.States);

			// The base class fills the remaining shared fields on the same object, and its result
			// is returned.
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Returns a new array on each call. The entries name properties of this class or its base,
		/// such as StartDateRange and SitNGoStatuses.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				"StartDateRange",
				"FinishDateRange",
				"SitNGoId",
				"SitNGoSettingId",
				"Caption",
				"SeriesName",
				"BountyJpName",
				"EntryNumber",
				"Hand",
				"Wallets",
				"GameType",
				"BuyInCost",
				"BuyInPrizeFee",
				"BuyInFee",
				"KnockoutBounty",
				"BountyJpFee",
				"RebuyCost",
				"RebuyPrizeFee",
				"RebuyFee",
				"AddonCost",
				"AddonPrizeFee",
				"AddonFee",
				"Overlay",
				"GuaranteedPrize",
				"Registered",
				"Players",
				"SitNGoStatuses",
				"TournamentPlayerStatus",
				"CaptchaResult",
				"ThirdPartySoft",
				"WasBanned",
				"Attribute",
				"Tags",
				"IpAddress",
				"LoginDeviceIds",
				"Clients",
				"OperatingSystems"
			};
		}

		#region Class constructors

		/// <summary>
		/// Parameterless constructor that leaves every field at its default.
		/// </summary>
		protected BLSitNGoPlayerHistoryFilter()
		{
		}

		#endregion //Class constructors
	}
}
