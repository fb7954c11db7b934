/*
 * Holds the search criteria for the rummy hands-history report and turns them into a
 * TRummyHandFilter transport for the server. Date period, hand-number range, CAPTCHA result
 * selection and the login and nickname masks are exposed as filter categories. Table and game
 * session ids are set from code and are marked NonSerialized, so they are not kept when the filter
 * is serialized. GetTransport converts each field through TLConverter, fills the login and
 * nickname parts with SetUploadFilterData, and then calls InitFilter on the finished transport.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	[Serializable, Paging, ClassVersion("1.4")]
	internal class BLRummyHandFilter : BLReportBaseFilter
	{
		private BLDateTimeRange datePeriod;
		private BLLongRange numbers;

		[DictionarySelector("DYID_CAPTCHA_RESULT", true)]
		private ListSelector captchaResult;

		[NonSerialized]
		private BLBaseGUID tableId;

		[NonSerialized]
		private BLBaseGUID gameSessionId;

		[QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
		private UploadFilterData<string> loginMask;

		[QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
		private UploadFilterData<string> nicknameMask;

		public BLRummyHandFilter(IServer server) : base(server) { }
		protected BLRummyHandFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

		public override bool IsAppliable()
		{
			// The filter can be applied only when it names a non-empty table id or a non-empty
			// game session id. Date, number, CAPTCHA and mask criteria alone never make it
			// appliable.
			return (tableId != null && !tableId.IsEmpty) || (gameSessionId != null && !gameSessionId.IsEmpty);
		}

		public override object GetTransport()
		{
			var transport =
				new TRummyHandFilter
				{
					period = TLConverter.PrepareDateRange(datePeriod, false),
					numbers = TLConverter.PrepareLongRange(numbers),
					tableId = TLConverter.PrepareGuid(tableId),
					gameSessionId = TLConverter.PrepareGuid(gameSessionId),
					fraudFilter = new TFraudFilter { captchaResults = TLConverter.PrepareGUIDArray(captchaResult) }
				};
			// The nickname and login objects are created here and passed, still new, to
			// SetUploadFilterData together with the mask read through the matching property.
			transport.nickname = new TGamerNickname();
			transport.login = new TGamerLogin();
			SetUploadFilterData(LoginMask, transport.login);
			SetUploadFilterData(NicknameMask, transport.nickname);
			// InitFilter runs last, after every criterion has been set on the transport.
			InitFilter(transport);
			return transport;
		}

		#region Filter categories
		[FilterCategory, DisplayText("Nickname")]
		[EditMaskString(EditMaskKeys.PlayerName)]
		[UploadFilterDataText("nicknames")]
		public UploadFilterData<string> NicknameMask
		{
			get { return nicknameMask; }
			set { nicknameMask = value; }
		}

		[FilterCategory, DisplayText("Player")]
		[EditMaskString(EditMaskKeys.PlayerName)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> LoginMask
		{
			get { return loginMask; }
			set { loginMask = value; }
		}
		#endregion

		#region Properties

		[FilterCategory, DisplayText("Date period")]
		public BLDateTimeRange DatePeriod
		{
			get { return datePeriod; }
			set { datePeriod = value; }
		}

		[FilterCategory, DisplayText("Hand number")]
		[EditMaskString(EditMaskKeys.RanceNumericNullable)]
		public BLLongRange Numbers
		{
			get { return numbers; }
			set { numbers = value; }
		}

		[FilterCategory, DisplayText("CAPTCHA")]
		public ListSelector CaptchaResult
		{
			get { return captchaResult; }
			set { captchaResult = value; }
		}

		public BLBaseGUID TableId
		{
			get { return tableId; }
			set { tableId = value; }
		}

		public BLBaseGUID GameSessionId
		{
			get { return gameSessionId; }
			set { gameSessionId = value; }
		}

		#endregion

		public override string[] GetOrderProperties()
		{
			// Lists the property names in this order. TableId and GameSessionId are not among
			// them.
			return new[]
			{
				"DatePeriod",
				"LoginMask",
				"NicknameMask",
				"Numbers",
				"CaptchaResult"
			};
		}

		protected BLRummyHandFilter() { }
	}
}
