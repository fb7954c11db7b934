/*
 * Holds the player-level windfall history filter, edited through its displayable properties and
 * turned into a transport object for the server. GetTransport creates a
 * TPokerWindfallPlayerHistoryFilter and passes it to InitFilter. InitFilter copies this class's
 * selectors, IP address, device id and player ids into it, groups the CAPTCHA, third-party soft
 * and ban choices into a fraud filter, and then lets the base InitFilter fill the inherited
 * fields. The player id list arrives through IGUIDListFilter.Ids instead of a displayed property.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
	[Serializable]
	[PagingAttribute]
	[ClassVersion("1.13")]
	internal class BLPlayerPokerWindfallHistoryFilter : BLPokerWindfallHistoryFilter, IGUIDListFilter
	{
		/// <summary>
		/// A single GUID, although the transport field takes an array; LoginDeviceIds converts it
		/// to and from its short string form.
		/// </summary>
		private BLBaseGUID loginDeviceIds;

	    [SessionClientSelector(true)]
		private SessionClientSelector clients;

		private string ipAddress;

		[DictionarySelector("DYID_OPERATING_SYSTEM_TYPE", false)]
		private ListSelector operatingSystems;

		/// <summary>
		/// Marked NonSerialized, so a filter restored from serialization has no player ids until
		/// IGUIDListFilter.Ids is set again.
		/// </summary>
		[NonSerialized]
		private BLGUIDList playersIds;

		[DictionarySelector("DYID_TOURNAMENT_PLAYER_STATUS", true)]
		protected ListSelector tournamentPlayerStatus;

		[BooleanSelector("Yes","No")]
		private BooleanSelector wasBanned;
		
		[DictionarySelector("DYID_CAPTCHA_RESULT",true)]
		private ListSelector captchaResult;
		
		public BLPlayerPokerWindfallHistoryFilter(IServer server) : base(server)
		{ }

		protected BLPlayerPokerWindfallHistoryFilter(System.Runtime.Serialization.SerializationInfo si,
			System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
		{ }

		protected BLPlayerPokerWindfallHistoryFilter()
		{ }
		
		#region DisplayableProperties

		[FilterCategory]
		[DisplayText("OS")]
		public ListSelector OperatingSystems
		{
			get { return operatingSystems; }
			set { operatingSystems = value; }
		}

		[FilterCategory]
		[DisplayText("IP address")]
		[EditMaskString(EditMaskKeys.EMK_MASKED_IP_ADDRESS), InPlaceValidation]
		public string IpAddress
		{
			get { return ipAddress; }
			set { ipAddress = value; }
		}
        
		[FilterCategory]
		[DisplayText("Device ID")]
		[EditMaskString(EditMaskKeys.EMK_TOURNAMENT_ID)]
        public string LoginDeviceIds
		{
			get { return BLHelper.GuidToShortString(loginDeviceIds); }
			// A null string clears the id instead of building a GUID from it, so the getter then
			// formats a null value.
			set { loginDeviceIds = value != null ? new BLBaseGUID(value) : null; }
		}

		[FilterCategory]
		[DisplayText("Clients")]
		public SessionClientSelector Clients
		{
			get { return this.clients; }
			set { this.clients = value; }
		}
		
		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector TournamentPlayerStatus
		{
			get { return this.tournamentPlayerStatus; }
			set { this.tournamentPlayerStatus = value; }
		}
		
		[FilterCategory]
		[DisplayText("Windfall status")]
		public ListSelector WindfallStatus
		{
			// Exposes the statuses field kept by the base filter under a windfall caption, so both
			// classes edit the same selector.
			get { return this.statuses; }
			set { this.statuses = value; }
		}
		
		[FilterCategory]
		[DisplayText("Was banned")]
		public BooleanSelector WasBanned
		{
			get { return wasBanned; }
			set { wasBanned = value; }
		}
		
		[FilterCategory]
		[DisplayText("CAPTCHA")]
		public ListSelector CaptchaResult
		{
			get { return captchaResult; }
			set { captchaResult = value; }
		}

		[FilterCategory]
		[DisplayText("3rd-party soft")]
		public ThirdPartySoftSelector ThirdPartySoft { get; set; }

		#endregion DisplayableProperties
		
		/// <summary>
		/// Implemented explicitly, so the ids can only be read or set through an IGUIDListFilter
		/// reference.
		/// </summary>
		BLGUIDList IGUIDListFilter.Ids
		{
			get { return this.playersIds; }
			set { this.playersIds = value; }
		}

		public override object GetTransport()
		{
			TPokerWindfallPlayerHistoryFilter filter = new TPokerWindfallPlayerHistoryFilter();
			InitFilter(filter);
			return filter;
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast requires a TPokerWindfallPlayerHistoryFilter; GetTransport supplies one.
			TPokerWindfallPlayerHistoryFilter filter = (TPokerWindfallPlayerHistoryFilter) baseFilter;
			filter.clients = TLConverter.PrepareGUIDArray(this.clients);
			filter.operatingSystems = TLConverter.PrepareGUIDArray(this.operatingSystems);
			filter.ipAddress = TLConverter.PrepareString(this.ipAddress);
			filter.loginDeviceIds = TLConverter.PrepareGUIDArray(this.loginDeviceIds);
			filter.playerIdList = TLConverter.PrepareGUIDArray(this.playersIds);
			filter.playerStatus = TLConverter.PrepareGUIDArray(this.tournamentPlayerStatus);
			// These three values are read through their properties rather than the fields, and
			// they travel together in one nested TFraudFilter.
			filter.fraudFilter = new TFraudFilter
			{
				captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
				thirdPartySoft = TLConverter.PrepareGUIDArray(ThirdPartySoft),
				banned = WasBanned.Selected
			};
			
			// Runs after this class's fields are set, so the base fills the shared fields of the
			// same transport object and returns it.
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Lists filter fields by property name in display order, mixing this class's properties
		/// with inherited ones such as StartDateRange.
		/// </summary>
		public override string[] GetOrderProperties() => new[]{
				"StartDateRange",
				"FinishDateRange",
				"WindfallId",
				"WindfallSettingId",
				"WindfallStatus",
				"Caption",
				"BountyJpName",
				"Hand",
				"Wallets",
				"GameType",
				"BuyInCost",
				"BuyInPrizeFee",
				"BuyInFee",
				"BountyJpFee",
				"TournamentPlayerStatus",
				"CaptchaResult",
				"ThirdPartySoft",
				"WasBanned",
				"IpAddress",
				"LoginDeviceIds",
				"Clients",
				"OperatingSystems",
				"Attribute",
				"Tags"
			};
	}
}
