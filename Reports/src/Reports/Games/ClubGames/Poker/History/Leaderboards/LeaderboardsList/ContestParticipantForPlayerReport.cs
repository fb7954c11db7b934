/*
 * Builds one row of a per-player contest list on top of ContestParticipantReportBase. The base
 * constructor runs first, so ContestName, ContestType and ContestTypeId are already set when this
 * constructor turns them into a link and a dictionary name. It also resolves the status name and
 * reads the start and finish dates from the transport. GetOrderProperties fixes the column order,
 * and several of its names are properties of the base class.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    [ClassVersion("2.3")]
    class ContestParticipantForPlayerReport : ContestParticipantReportBase
    {
        protected ContestParticipantForPlayerReport(TContestParticipant transport, IServer server)
            : base(transport, server)
        {
            // The second LinkValue argument is true only for lottery contests. It is paired with
            // the LOTTERY_TICKETS_LINK button on ContestNameLink.
            ContestNameLink = new LinkValue(ContestName, ContestType == ContestType.Lottery);

            var contestTypes = ServerDictionaries.GetDictionary("DYID_CONTEST_TYPE");
            // The type name is looked up by the ContestTypeId the base class set, while the status
            // id below is read straight from the transport.
            ContestTypeName = contestTypes[ContestTypeId];

            var contestStatuses = ServerDictionaries.GetDictionary("DYID_CONTEST_STATUS");
            var contestStatusId = TLConverterBase.GetBaseGUID(transport.contestStatus);
            ContestStatusName = contestStatuses[contestStatusId];

            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            FinishDate = TLConverterBase.GetDateTime(transport.finishDate);
        }

        /// <summary>
        /// Get-only auto-properties can be set only in a constructor, so this one leaves them at
        /// their defaults: null names and link, and DateTime.MinValue for both dates.
        /// </summary>
        protected ContestParticipantForPlayerReport()
        {
        }

        [CommonCategory]
        [DisplayText("Player")]
        public string Player => User.Name;

        [CommonCategory]
        [DisplayText("Contest ID")]
        [DefaultHidden]
        public string ContestIdString => BLHelper.GuidToShortString(ContestId);

        // Override public report methods

        /// <inheritdoc />
        public override string GetCaption()
        {
            // Uses the same caption as ContestReport.
            return "Contests List";
        }

        /// <inheritdoc />
        public override string[] GetOrderProperties() => new[]
        {
            "Player",
            "RegistrationDate",
            "CreatorLink",
            "ContestIdString",
            "ContestNameLink",
            "ContestTypeName",
            "StartDate",
            "FinishDate",
            "ContestStatusName",
            "Place",
            "Points",
            "Details",
            "FinalPrizes",
            "InstantPrizes"
        };

        // New properties

        [CommonCategory]
        [DisplayText("Contest name")]
        [ShowLinkButton("LOTTERY_TICKETS_LINK")]
        public LinkValue ContestNameLink { get; }

        /// <summary>
        /// This is the display name from the DYID_CONTEST_TYPE dictionary, not the ContestType enum
        /// used for the link.
        /// </summary>
        [CommonCategory]
        [DisplayText("Contest type")]
        public string ContestTypeName { get; }

        [CommonCategory]
        [DisplayText("Contest status")]
        public string ContestStatusName { get; }

        /// <summary>
        /// "g" is the .NET general short date-and-time pattern, so the seconds are not shown.
        /// </summary>
        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("g")]
        public DateTime StartDate { get; }

        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("g")]
        public DateTime FinishDate { get; }
    }
}
