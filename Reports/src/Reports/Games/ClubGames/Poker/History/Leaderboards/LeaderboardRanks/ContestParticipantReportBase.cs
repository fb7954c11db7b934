/*
 * Base report row for contest participants. The constructor turns a transport record into typed
 * properties. GUID ids become enums through converters built over server constants, amounts become
 * decimals and dates become DateTime values. Optional prize records become totals only when
 * present. The creator becomes an explorer link, or a plain system label when the transport has no
 * creator. A parameterless constructor leaves every property at its default value.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    internal abstract class ContestParticipantReportBase : BLReportBase
    {
        #region Constructors

        protected ContestParticipantReportBase()
        {
        }

        protected ContestParticipantReportBase(TContestParticipant transport, IServer server)
            : base(transport, server)
        {
            this.ContestName = transport.contestName;
            // Ids from the transport are turned into BLBaseGUID values before use or conversion.
            this.ContestId = transport.contestId.GetBaseGUID();
            // Each enum converter is built over a list from the server constants, and the id is
            // mapped through that list.
            this.Status = new ContestRankStatusEnumConverter(Constants.ContestRankStatusIds)
                .CreateEnum(transport.status.GetBaseGUID());
            this.User = transport.user.GetUser(server);
            this.Points = transport.points.GetDecimal();
            this.Details = new BLTextSources(transport.details, server);

            // Instant prizes are optional, so the property stays null when the transport has none.
            if (transport.instantPrize != null)
            {
                this.InstantPrizes = new ContestTotalPaid(transport.instantPrize, server);
            }

            this.ContestTypeId = transport.contestType.GetBaseGUID();
            this.ContestType = new ContestTypeEnumConverter(Constants.LeaderboardTypes).
                CreateEnum(this.ContestTypeId);

            // Keeps the place together with the flag telling whether it is fixed.
            this.Place = (transport.place, transport.placeFixed);
            this.ContestStatus = new ContestStatusEnumConverter(Constants.ContestStatuses)
                .CreateEnum(transport.contestStatus.GetBaseGUID());

            // Final prizes are also optional and stay null when absent.
            if (transport.finalPrize != null)
            {
                this.FinalPrizes = new ContestTotalPaid(transport.finalPrize, server);
            }

            this.RegistrationDate = transport.registrationDate.GetDateTime();

            BLInitiator creator = transport.creator.GetInitiator();

            // A creator with the player user type gets a link marked as a player; any other
            // creator gets a link without that flag.
            if (creator != null)
            {
                bool isPlayer = creator.Type.Equals(Constants.UserTypes.Player);
                this.CreatorLink = new InitiatorExplorerLink(creator, creator.Name, server, isPlayer);
            }
            else
            {
                // With no creator, the column shows the localized system label as a plain value
                // instead of a link.
                this.CreatorLink = new LinkValue(SYSTEM, false);
            }

            var contestScheduleType = transport.contestScheduleType.GetBaseGUID();
            this.ContestScheduleType = new ContestSchedulePeriodEnumConverter(Constants.LeaderboardSchedulePeriodIds)
                .CreateEnum(contestScheduleType);

            this.ContestSettingId = transport.contestSettingId.GetBaseGUID();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The column value is the tuple (place, placeFixed), not the place number alone.
        /// </summary>
        [CommonCategory]
        [DisplayText("Place")]
        public (int place, bool placeFixed) Place { get; }

        [CommonCategory]
        [DisplayText("LBP")]
        [EditMaskString(EditMaskKeys.Decimal | EditMaskKeys.Point)]
        public decimal Points { get; }

        [CommonCategory]
        [DisplayText("Details")]
        public BLTextSources Details { get; }

        [CommonCategory]
        [DisplayText("Final prizes")]
        [AllowSort(false)]
        public ContestTotalPaid FinalPrizes { get; }

        [CommonCategory]
        [DisplayText("Instant prizes")]
        [AllowSort(false)]
        public ContestTotalPaid InstantPrizes { get; }

        [CommonCategory]
        [DisplayText("Registration date")]
        [DisplayFormatString("G")]
        public DateTime RegistrationDate { get; }

        [CommonCategory]
        [DisplayText("Creator")]
        [ShowLinkButton]
        public LinkValue CreatorLink { get; }

        /// <summary>
        /// The properties from here down have no display attributes, unlike the columns above.
        /// </summary>
        public ContestType ContestType { get; }

        public ContestStatus ContestStatus { get; }

        public string ContestName { get; }

        /// <summary>
        /// The type id is kept only for derived classes; everywhere else ContestType holds the
        /// converted enum.
        /// </summary>
        protected BLBaseGUID ContestTypeId { get; }

        public BLBaseGUID ContestId { get; }

        public BLUser User { get; }

        public ContestSchedulePeriod ContestScheduleType { get; }

        public BLBaseGUID ContestSettingId { get; }
        public ContestRankStatus Status { get; }

        #endregion

        /// <summary>
        /// The resource string is read once, when the type is initialized, and every row reuses
        /// that text.
        /// </summary>
        private static readonly string SYSTEM = Resources.SYSTEM;
    }
}
