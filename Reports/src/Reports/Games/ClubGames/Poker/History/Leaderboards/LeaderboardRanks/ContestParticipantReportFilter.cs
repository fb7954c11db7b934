/*
 * Filter for the contest ranks report. It holds a contest, an LBP points range and a player login
 * filter, and turns them into the transport filter sent to the server. The contest id field is
 * marked NonSerialized, so the owner has to set it. IsAppliable stays false until it is set.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    using System;
    using System.Runtime.Serialization;

    using BizLogic;
    using BaseUI;
    using Reports;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
    using TransportLayer;
    using Com.Torsatra.ServiceManager.Reports.Common;

    [Serializable]
    [Paging]
    [ClassVersion(ClassVersion)]
    internal class ContestParticipantReportFilter : BLReportBaseFilter
    {
        #region Constants

        private const string ClassVersion = "1.2";

        #endregion

        #region Constructors

        protected ContestParticipantReportFilter()
        {

        }

        protected ContestParticipantReportFilter(IServer server)
            : base(server)
        {
        }

        protected ContestParticipantReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        #endregion

        #region Persistable Properties

        [NonSerialized]
        private BLBaseGUID contestId;

        public BLBaseGUID ContestId
        {
            get { return contestId; }
            set { contestId = value; }
        }

        private BLDecimalRange points;

        [CommonCategory]
        [DisplayText("LBP amount")]
        public BLDecimalRange Points
        {
            get { return points; }
            set { points = value; }
        }

        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<String> userLoginMask;

        [CommonCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.FilterPlayers)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<String> UserLoginMask
        {
            get { return userLoginMask; }
            set { userLoginMask = value; }
        }

        /// <summary>
        /// Returns false for a null contest id and for an empty one.
        /// </summary>
        public override bool IsAppliable()
        {
            return contestId is not null && !contestId.IsEmpty;
        }

        /// <summary>
        /// Builds a new transport on each call. playerLogin is created before SetUploadFilterData
        /// so the login filter has an object to fill, and InitFilter runs after the report fields
        /// are set.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TContestRanksFilter();

            transport.points = points.PrepareDecimalRange();
            transport.contest = contestId.PrepareGuid();
            transport.playerLogin = new TPlayerLogin();
            SetUploadFilterData(UserLoginMask, transport.playerLogin);

            InitFilter(transport);

            return transport;
        }

        #endregion

        /// <summary>
        /// Lists the user-facing filter properties in order, player first and LBP amount second;
        /// ContestId is not listed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new []
            {
                nameof(UserLoginMask),
                nameof(Points)
            };
        }
    }
}
