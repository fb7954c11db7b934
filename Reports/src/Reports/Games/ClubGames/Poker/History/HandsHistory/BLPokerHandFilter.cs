/*
 * Holds the criteria for poker hand searches and turns them into a TPokerHandFilter. GetTransport
 * creates the transport and passes it through the virtual InitFilter. Derived filters override
 * InitFilter, call the base first, and then add their own fields. IsAppliable depends only on the
 * three id fields, which are set from code rather than through displayed filter properties.
 * DatePeriod and StartDate read and write one shared date range.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
	[ClassVersion("1.8"), Serializable, Paging]
	internal class BLPokerHandFilter : BLReportBaseFilter
	{
		[QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
		private UploadFilterData<string> nicknameMask;

		[QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
		private UploadFilterData<string> loginMask;

		/// <summary>
		/// Shared by DatePeriod and StartDate, so either name in an order list edits the same
		/// range.
		/// </summary>
		private BLDateTimeRange datePeriodField;
		private BLLongRange numbers;
		private BLLongRange matchNumbers;
		/// <summary>
		/// This id and the next two are excluded from the serialized state, unlike the other
		/// criteria.
		/// </summary>
		[NonSerialized]
		private BLBaseGUID tableIdField;
		[NonSerialized]
		private BLBaseGUID tournamentId;
		[NonSerialized]
		private BLBaseGUID gameSessionId;

		[PokerTableGroupSelector(
			PokerTableAttributeGroup.GameType,
			PokerTableAttributeGroup.Gameplay,
			PokerTableAttributeGroup.Seats,
			PokerTableAttributeGroup.OfcFantasy,
			PokerTableAttributeGroup.Other
		)]
		private AttributeThreeStateGroupedFilter.PokerTableGroupAttributesMultiSelector attributes;

		#region Instantiation

		public BLPokerHandFilter(IServer server)
			: base(server)
		{
		}

		protected BLPokerHandFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLPokerHandFilter()
		{
		}

		#endregion Instantiation

		/// <summary>
		/// The filter applies only when at least one id is non-null and non-empty. For example, a
		/// filter with only a nickname mask returns false.
		/// </summary>
		public override bool IsAppliable()
		{
			return (tableIdField != null && !tableIdField.IsEmpty) ||
			       (tournamentId != null && !tournamentId.IsEmpty) ||
			       (gameSessionId != null && !gameSessionId.IsEmpty);
		}

		public override object GetTransport()
		{
			var filter = new TPokerHandFilter();
			// Because InitFilter is virtual, the most derived override runs, adding fraud,
			// position or entry-number fields.
			InitFilter(filter);
			return filter;
		}

		#region Protected Methods

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			base.InitFilter(baseFilter);
			TPokerHandFilter filter = (TPokerHandFilter)baseFilter;

			// The period stays unset on the transport when no date range is chosen.
			if (datePeriodField != null)
			{
				filter.period = datePeriodField.PrepareDateRange();
			}

			filter.numbers = numbers.PrepareLongRange();
			filter.matchNumbers = matchNumbers.PrepareLongRange();
			filter.tableId = tableIdField.PrepareGuid();
			filter.tournamentId = tournamentId.PrepareGuid();
			filter.gameSessionId = gameSessionId.PrepareGuid();
			// This pattern has no display attributes and no place in the order list, so only code
			// sets it.
			filter.handOrMatchNumberPattern = HandOrMatchNumberPattern;
			filter.tableAttributes = Attributes.States.PrepareAttributeStates();
			// New nickname and login objects are created on each call, then filled from the masks
			// below.
			filter.nickname = new TGamerNickname();
			filter.login = new TGamerLogin();
			SetUploadFilterData(NicknameMask, filter.nickname);
			SetUploadFilterData(LoginMask, filter.login);
			return filter;
		}

		#endregion Protected Methods

		#region Properties

		[FilterCategory, DisplayText("Nickname"), EditMaskString(EditMaskKeys.ReportPrefix), UploadFilterDataText("nicknames")]
		public UploadFilterData<string> NicknameMask
		{
			get
			{
				return nicknameMask;
			}

			set
			{
				nicknameMask = value;
			}
		}

		[FilterCategory, DisplayText("Player"), EditMaskString(EditMaskKeys.ReportPrefix), UploadFilterDataText("logins")]
		public UploadFilterData<string> LoginMask
		{
			get
			{
				return loginMask;
			}

			set
			{
				loginMask = value;
			}
		}

		[FilterCategory, DisplayText("Date period")]
		public BLDateTimeRange DatePeriod
		{
			get
			{
				return datePeriodField;
			}

			set
			{
				datePeriodField = value;
			}
		}

		[FilterCategory, DisplayText("Start date")]
		public BLDateTimeRange StartDate
		{
			get
			{
				return datePeriodField;
			}

			set
			{
				datePeriodField = value;
			}
		}

		[FilterCategory, DisplayText("Table attributes")]
		public AttributeThreeStateGroupedFilter.PokerTableGroupAttributesMultiSelector Attributes
		{
			get
			{
				return attributes;
			}

			set
			{
				attributes = value;
			}
		}

		[FilterCategory, DisplayText("Hand number"), EditMaskString(EditMaskKeys.Number)]
		public BLLongRange Numbers
		{
			get
			{
				return numbers;
			}

			set
			{
				numbers = value;
			}
		}

		[FilterCategory, DisplayText("Match number"), EditMaskString(EditMaskKeys.Number)]
		public BLLongRange MatchNumbers
		{
			get
			{
				return matchNumbers;
			}

			set
			{
				matchNumbers = value;
			}
		}

		public BLBaseGUID TableId
		{
			get
			{
				return tableIdField;
			}

			set
			{
				tableIdField = value;
			}
		}

		public BLBaseGUID TournamentId
		{
			get
			{
				return tournamentId;
			}

			set
			{
				tournamentId = value;
			}
		}

		public BLBaseGUID GameSessionId
		{
			get
			{
				return gameSessionId;
			}

			set
			{
				gameSessionId = value;
			}
		}

		public long? HandOrMatchNumberPattern { get; set; }

		#endregion Properties

		/// <summary>
		/// The order omits StartDate, which edits the same field as DatePeriod.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"DatePeriod",
				"NicknameMask",
				"LoginMask",
				"MatchNumbers",
				"Numbers",
				"Attributes"
			};
		}
	}
}
