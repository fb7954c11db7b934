/*
 * Holds the criteria a user sets to pick players for a mass bonus mailing and turns them into a
 * TBonusListFilter. Each criterion is a private field behind a public property whose attributes
 * give its caption, category, edit mask and feature gate. GetTransport reads the fields, converts
 * each through TLConverter, fills the email upload data and then passes the object to InitFilter.
 * GetOrderProperties fixes the order in which properties are named, and GetLinkedMailingListType
 * ties the filter to the mass-player email template type; BLBonusList receives this filter and
 * casts it back to this type.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
	[Serializable]
	[Paging]
	[ClassVersion("1.17")]
	class BLBonusListFilter : Users.Common.MailingList.BLMailingBaseFilter
	{
		/// <summary>
		/// Private, so code outside this class cannot build the filter through this constructor; it
		/// only forwards the server to the base.
		/// </summary>
		private BLBonusListFilter(IServer server) : base(server)
		{
			
		}

		/// <summary>
		/// Deserialization constructor paired with [Serializable]; it forwards to the base and
		/// reads no values itself.
		/// </summary>
		protected BLBonusListFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLBonusListFilter()
		{
		}

		/// <summary>
		/// GetTransport copies Selected from this field straight into hasDeposits, so the field
		/// must be non-null before that call.
		/// </summary>
		[BooleanSelectorAttribute("Have deposit", "Have no deposit")]
		BooleanSelector depositSelector;

		[FilterCategory]
		[DisplayText("Have deposit")]
        [Feature(FeatureKeys.DEPOSITS)]
		public BooleanSelector DepositSelector
		{
			get { return depositSelector; }
			set { depositSelector = value; }
		}

		/// <summary>
		/// Converted with PrepareGUIDArray(…, false, false) into the transport field userStatus,
		/// whose name differs from the property name.
		/// </summary>
		[DictionarySelector("SYNTH_MAILING_PLAYER_STATUS", true)]
		ListSelector statusesSelector;

		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector StatusesSelector
		{
			get { return statusesSelector; }
			set { statusesSelector = value; }
		}
	
		/// <summary>
		/// Sent as depositDeclinedStatus with the same two false arguments as the status list.
		/// </summary>
		[DictionarySelector("SYNTH_ON_OFF", true)]
		ListSelector depositDeclinedStatus;
		[FilterCategory]
		[DisplayText("Deposit declined")]
        [Feature(FeatureKeys.DEPOSITS)]
		public ListSelector DepositDeclinedStatus
		{
			get { return depositDeclinedStatus; }
			set { depositDeclinedStatus = value; }
		}

		/// <summary>
		/// Withdrawal sum, DepositsSum and Balance are decimal ranges sent through
		/// PrepareDecimalRange.
		/// </summary>
		BLDecimalRange withdrawsSum;

        [DescriptionText("Total withdrawal amount for period")]
		[Com.Torsatra.ServiceManager.BaseUI.FilterCategory]
        [DisplayText("Total withdrawal\namount for period")]
        [EditMaskString(EditMaskKeys.currencyRange)]
		public BLDecimalRange WithdrawsSum
		{
			get { return withdrawsSum; }
			set { withdrawsSum = value; }
		}

		/// <summary>
		/// TotalWins and TotalLoses share the currency edit mask but are long ranges, so they go
		/// through PrepareLongRange rather than the decimal variant.
		/// </summary>
		BLLongRange totalWins;

        [DescriptionText("Total wins for period")]
        [FilterCategory]
        [DisplayText("Total wins\nfor period")]
        [EditMaskString(EditMaskKeys.currencyRange)]
		public BLLongRange TotalWins
		{
			get { return totalWins; }
			set { totalWins = value; }
		}
		BLLongRange totalLoses;

        [DescriptionText("Total losses for period")]
        [FilterCategory]
        [DisplayText("Total losses\nfor period")]
        [EditMaskString(EditMaskKeys.currencyRange)]
		public BLLongRange TotalLoses
		{
			get { return totalLoses; }
			set { totalLoses = value; }
		}

		BLLongRange numberOfWithdraws;

        /// <summary>
        /// NumberOfWithdraws, NumberOfDeposits, GameRounds and FilterTimePeriod share the ordered
        /// category "Period Filters" at position 6; the other criteria use FilterCategory.
        /// </summary>
        [DescriptionText("Number of withdrawals for period")]
        [OrderedCategory("Period Filters", 6)]
        [DisplayText("Number of withdrawals\nfor period")]
        [EditMaskString(EditMaskKeys.anyIntRange)]
        [Feature(FeatureKeys.CASHOUTS)]
		public BLLongRange NumberOfWithdraws
		{
			get { return numberOfWithdraws; }
			set { numberOfWithdraws = value; }
		}

		BLLongRange numberOfDeposits;

        [DescriptionText("Number of deposits for period")]
        [OrderedCategory("Period Filters", 6)]
        [DisplayText("Number of deposits\nfor period")]
        [Feature(FeatureKeys.DEPOSITS)]
        [EditMaskString(EditMaskKeys.anyIntRange)]
		public BLLongRange NumberOfDeposits
		{
			get { return numberOfDeposits; }
			set { numberOfDeposits = value; }
		}

		BLLongRange notLoggedInFor;

        [DescriptionText("Not logged in for")]
        [FilterCategory]
        [DisplayText("Not logged\nin for")]
        [EditMaskString(EditMaskKeys.anyIntRange)]
		public BLLongRange NotLoggedInFor
		{
			get { return notLoggedInFor; }
			set { notLoggedInFor = value; }
		}

		/// <summary>
		/// Converted with PrepareDateRange(…, false), the same call and flag used for
		/// FilterTimePeriod.
		/// </summary>
		BLDateRange haveOpennedAccount;

		[FilterCategory]
		[DisplayText("Have opened account")]
		public BLDateRange HaveOpennedAccount
		{
			get { return haveOpennedAccount; }
			set { haveOpennedAccount = value; }
		}

		BLLongRange gameRounds;

        [DescriptionText("Number of game rounds played for period")]
        [OrderedCategory("Period Filters", 6)]
        [DisplayText("Game rounds")]
        [EditMaskString(EditMaskKeys.anyIntRange)]
		public BLLongRange GameRounds
		{
			get { return gameRounds; }
			set { gameRounds = value; }
		}

		BLDateRange filterTimePeriod;

		[DescriptionText("Filter time period")]
        [OrderedCategory("Period Filters", 6)]
        [DisplayText("Filter time\nperiod")]
		public BLDateRange FilterTimePeriod
		{
			get { return filterTimePeriod; }
			set { filterTimePeriod = value; }
		}

		/// <summary>
		/// Not converted in the initializer: GetTransport creates an empty TPlayerEmail and
		/// SetUploadFilterData fills it from this value.
		/// </summary>
		[QueryFilterSelector(QueryFilterTypeKey.Email)]
		UploadFilterData<string> email; 

        [FilterCategory]
		[DisplayText("Email")]
		[EditMaskString(EditMaskKeys.anyEmail)]
        [UploadFilterDataText("emails")]
		public UploadFilterData<string> Email
		{
			get { return email; }
			set { email = value; }
		}
        BLDecimalRange depositsSum;

        [DescriptionText("Total deposit amount for period")]
        [FilterCategory]
        [DisplayText("Total deposit amount\nfor period")]
        [EditMaskString(EditMaskKeys.currencyRange)]
        public BLDecimalRange DepositsSum
        {
            get { return depositsSum;  }
            set { depositsSum = value; }
        }

        BLDecimalRange balance;

        [FilterCategory]
        [DisplayText("Balance")]
        [EditMaskString(EditMaskKeys.currencyRange)]
        public BLDecimalRange Balance
        {
            get { return balance; }
            set { balance = value; }
        }
        /// <summary>
        /// MinMax limits the day to 1 through 31 and the range is sent through
        /// PrepareInRangeFilter; both birthday criteria use FeatureNot(DATA_ENCRYPTION) where other
        /// criteria use Feature.
        /// </summary>
        BLIntRangeFilter birthDayOfMonth;
        [FilterCategory]
        [DisplayText("Birthday day")]
        [EditMaskString(EditMaskKeys.optDateOfMonthRange)]
        [MinMax(1, 31)]
        [FeatureNot(FeatureKeys.DATA_ENCRYPTION)]
        public BLIntRangeFilter BirthDayOfMonth
        {
            get { return birthDayOfMonth; }
            set { birthDayOfMonth = value; }
        }        
        /// <summary>
        /// Sent with the one-argument PrepareGUIDArray, unlike the status, declined-deposit and sex
        /// lists, which pass two false flags.
        /// </summary>
        [DictionarySelector("DYID_MONTHS", false)]
        ListSelector birthMonths;
        [FilterCategory]
        [DisplayText("Birthday month")]        
        [FeatureNot(FeatureKeys.DATA_ENCRYPTION)]
        public ListSelector BirthMonths
        {
            get { return birthMonths; }
            set { birthMonths = value; }
        }

        /// <summary>
        /// Written with its full namespace; converted with the one-argument PrepareGUIDArray into
        /// levelGuids.
        /// </summary>
        Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter.LevelsFilter levels;
        [FilterCategory]
        [DisplayText("Level")]
        [Feature(FeatureKeys.PLAYER_CP_LEVEL)]
        public Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter.LevelsFilter Levels
        {
            get { return levels; }
            set { levels = value; }
        }

        [DictionarySelector("DYID_PLAYER_SEXTYPE", false)]
        ListSelector sex;
        [FilterCategory]
        [DisplayText("Sex")]
        [Feature(FeatureKeys.SEX)]
        public ListSelector Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        /// <summary>
        /// Plain string passed through PrepareString into registrationPromoCode.
        /// </summary>
        string registrationPromoCode;

        [FilterCategory]
        [DisplayText("Registration promo code")]
        [Feature(FeatureKeys.PROMOTIONAL_CODES)]
        [EditMaskString(EditMaskKeys.PromoCode)]
        public string RegistrationPromoCode
        {
            get { return registrationPromoCode; }
            set { registrationPromoCode = value; }
        }

        /// <summary>
        /// Supplies the group GUID array and, read directly, the PermanentlyIncludedInGroups and
        /// PermanentlyExcludedFromGroups values, so it must be non-null when GetTransport runs.
        /// </summary>
        private Groups.Common.PlayerGroupsSelector playerGroups;
        [FilterCategory]
        [DisplayText("Player groups")]  
        public Groups.Common.PlayerGroupsSelector PlayerGroups
        {
            get { return playerGroups; }
            set { playerGroups = value; }
        }

        /// <summary>
        /// PlayerAttributes and FavoriteGame are auto-properties with no backing field;
        /// GetTransport reads the States of both and hands them together to one
        /// PlayerAttributesFilterConverter call, so neither may be null then.
        /// </summary>
        [FilterCategory]
        [DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

        [FilterCategory]
        [DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGame { get; set; }

		/// <summary>
		/// Builds the transport in one object initializer, each field converted from the matching
		/// filter field; templateId comes from the base and becomes letterTemplate. Email handling
		/// and InitFilter follow the initializer, so InitFilter gets a fully built object and any
		/// field it writes replaces the value set above.
		/// </summary>
		public override object GetTransport()
		{
			var t = new TBonusListFilter
			{
				balance = TLConverter.PrepareDecimalRange(this.balance),
				depositsSum = TLConverter.PrepareDecimalRange(this.depositsSum),
				notLoggedInFor = TLConverter.PrepareLongRange(this.notLoggedInFor),
				filterTimePeriod = TLConverter.PrepareDateRange(this.filterTimePeriod, false),
				gameRounds = TLConverter.PrepareLongRange(this.gameRounds),
				haveOpennedAccount = TLConverter.PrepareDateRange(this.haveOpennedAccount, false),
				numberOfDeposits = TLConverter.PrepareLongRange(this.numberOfDeposits),
				numberOfWithdraws = TLConverter.PrepareLongRange(this.numberOfWithdraws),
				totalLoses = TLConverter.PrepareLongRange(this.totalLoses),
				totalWins = TLConverter.PrepareLongRange(this.totalWins),
				withdrawsSum = TLConverter.PrepareDecimalRange(this.withdrawsSum),
				letterTemplate = TLConverter.PrepareGuid(this.templateId),
				hasDeposits = this.depositSelector.Selected,
				userStatus = TLConverter.PrepareGUIDArray(this.statusesSelector, false, false),
				depositDeclinedStatus = TLConverter.PrepareGUIDArray(this.depositDeclinedStatus, false, false),
				birthMonths = TLConverter.PrepareGUIDArray(this.birthMonths),
				birthDayOfMonth = TLConverter.PrepareInRangeFilter(this.birthDayOfMonth),
				levelGuids = TLConverter.PrepareGUIDArray(this.levels),
				playerSexGuids = TLConverter.PrepareGUIDArray(this.sex, false, false),
                registrationPromoCode = TLConverter.PrepareString(registrationPromoCode),
                playerGroupGuids = TLConverter.PrepareGUIDArray(playerGroups),
                permanentlyIncludedInGroups = playerGroups.PermanentlyIncludedInGroups,
                permanentlyExcludedFromGroups = playerGroups.PermanentlyExcludedFromGroups,
                playerAttributes = new PlayerAttributesFilterConverter(Server)
                    .ConvertToTransport(PlayerAttributes.States, FavoriteGame.States),
			};
            // t.email must exist before SetUploadFilterData, which is given that object to fill
            // rather than returning one.
            t.email = new TPlayerEmail();
            SetUploadFilterData(Email, t.email);

			InitFilter(t);
            return t;
		}

		/// <summary>
		/// Reads the mass-player email template type from the SessionDataCache entry for this
		/// filter's Server, so Server must be set before the call.
		/// </summary>
		public override BLBaseGUID GetLinkedMailingListType()
		{
            return SessionDataCache.Instance[Server].Constants.EmailTemplateTypes.MassPlayer;
		}

		/// <summary>
		/// Returns 18 property names as plain strings, so renaming a property needs the matching
		/// string changed here; WithdrawsSum, TotalWins, TotalLoses, DepositsSum and Balance are
		/// not in the list.
		/// </summary>
		public override string[] GetOrderProperties()
		{
            return new[]
                       {
                           "DepositSelector",
                           "Email",
                           "Sex",
                           "BirthDayOfMonth",
                           "BirthMonths",
                           "FilterTimePeriod",
                           "NumberOfDeposits",
                           "DepositDeclinedStatus",
                           "PlayerGroups",
                           "Levels",
                           "NumberOfWithdraws",
                           "StatusesSelector",
                           "PlayerAttributes",
                           "FavoriteGame",
                           "RegistrationPromoCode",
                           "GameRounds",
                           "NotLoggedInFor",
                           "HaveOpennedAccount"
                       };
		}
	}
}
