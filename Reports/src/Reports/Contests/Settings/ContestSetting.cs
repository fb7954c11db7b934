namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Common = Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes;

    /// <summary>
    /// Holds one contest setup for the contest reports. Only the constructors set Names,
    /// ContestType, ContestSettingParameters and Status. Descriptions, AvailableOnFace, Schedule,
    /// the filter GUIDs, InstantPrize and the Money? limits stay null until assigned. The bool and
    /// int options default to false and 0. Code that reads a setting built by a constructor must
    /// treat those members as possibly unset.
    /// </summary>
    internal class ContestSetting : Entity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContestSetting"/> class.
        /// </summary>
        public ContestSetting()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContestSetting"/> class.
        /// with selected properties
        /// </summary>
        public ContestSetting(
            IDictionary<BLBaseGUID, string> names,
            ContestType contestType,
            ContestSettingParameters contestSettingParameters,
            ContestSettingStatus status)
        {
            // The dictionary is stored by reference, not copied. Later changes by the caller show
            // through Names, and a null argument is kept as null.
            this.Names = names;
            this.ContestType = contestType;
            // Parameters are kept as given, with no null check. A setting made with this
            // constructor can have null parameters.
            this.ContestSettingParameters = contestSettingParameters;
            this.Status = status;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContestSetting"/> class.
        /// with selected properties
        /// </summary>
        public ContestSetting(
            BLBaseGUID id,
            IDictionary<BLBaseGUID, string> names,
            ContestType contestType,
            ContestSettingParameters contestSettingParameters,
            ContestSettingStatus status,
            bool hasContests,
            CurrentContest currentContest) : this(names, contestType, contestSettingParameters, status)
        {
            // The chained constructor runs first and sets names, type, parameters and status. This
            // one then adds only the identity and the read-only contest state. The other two
            // constructors leave Id at whatever default Entity gives it.
            this.Id = id;
            // HasContests and CurrentContest have no setters, so this constructor is the only
            // place they get a value. Instances built any other way always report false and null
            // here.
            this.HasContests = hasContests;
            // CurrentContest may be null even when hasContests is true. Nothing here checks that
            // the two values agree.
            this.CurrentContest = currentContest;
        }

        /// <summary>
        /// Gets or sets ContestSetting Names Dictionary
        /// with translates for different languages (culture)
        /// </summary>
        public IDictionary<BLBaseGUID, string> Names { get; set; }

        /// <summary>
        /// Gets or sets ContestSetting Descriptions Dictionary
        /// with translates for different languages (culture)
        /// </summary>
        public IDictionary<BLBaseGUID, string> Descriptions { get; set; }

        /// <summary>
        /// Gets or sets AvailableOnFace
        /// </summary>
        public IReadOnlyList<string> AvailableOnFace { get; set; }

        /// <summary>
        /// Gets or sets contestType
        /// </summary>
        public ContestType ContestType { get; set; }

        /// <summary>
        /// Gets or sets Contest schedule
        /// </summary>
        public ContestSchedule Schedule { get; set; }

        /// <summary>
        /// Gets or sets ContestSettingParameters
        /// </summary>
        public ContestSettingParameters ContestSettingParameters { get; set; }

        /// <summary>
        /// Gets or sets Contest Paytable template id
        /// </summary>
        public BLBaseGUID PaytableTemplateId { get; set; }

        /// <summary>
        /// Gets or sets Contest status
        /// </summary>
        public ContestSettingStatus Status { get; set; }

        /// <summary>
        /// Gets or sets automatic prize payment value
        /// </summary>
        public bool AutomaticPrizePayment { get; set; }

        /// <summary>
        /// Gets or sets PayoutLimit
        /// </summary>
        public Common.Money? PayoutLimit { get; set; }

        /// <summary>
        /// Gets or sets ConvertedTotalPaid
        /// </summary>
        public Common.Money? ConvertedTotalPaid { get; set; }

        /// <summary>
        /// Gets or sets GamesFilterRuleGuid
        /// </summary>
        public BLBaseGUID GamesFilterRuleGuid { get; set; }

        /// <summary>
        /// Gets or sets PlayersFilterRuleGuid
        /// </summary>
        public BLBaseGUID PlayersFilterRuleGuid { get; set; }

        /// <summary>
        /// Gets or sets ContestSetting Instant Prize
        /// </summary>
        public InstantPrize InstantPrize { get; set; }

        /// <summary>
        /// Gets or sets HiddenContests
        /// </summary>
        public bool HiddenContests { get; set; }

        /// <summary>
        /// Gets or sets ShowInactiveContestsPeriod
        /// </summary>
        public int ShowInactiveContestsPeriod { get; set; }

        /// <summary>
        /// Gets or sets ShowInactiveContestsPeriodType
        /// </summary>
        public ShowInactiveContestsPeriodType? ShowInactiveContestsPeriodType { get; set; }

        /// <summary>
        /// Gets or sets VisibleOnlyByPlayerFilter
        /// </summary>
        public bool VisibleOnlyByPlayerFilter { get; set; }

        /// <summary>
        /// Gets HasContests
        /// </summary>
        public bool HasContests { get; }

        /// <summary>
        /// Gets Current contest
        /// </summary>
        public CurrentContest CurrentContest { get; }

        /// <summary>
        /// Gets or sets RegistrationRequired
        /// </summary>
        public bool RegistrationRequired { get; set; }

        /// <summary>
        /// Gets or sets Priority
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Gets or sets CashDropJackpotAmount
        /// </summary>
        public Common.Money? CashDropJackpotAmount { get; set; }
    }
}
