/*
 * Sets how the contest ranks report shows three columns: final prizes, place and details. Prizes
 * are grayed and described as not paid when IsPrizeNotPaid holds. Place is formatted by contest
 * type and grayed while not fixed. Details are shown as HTML memo text, and for excluded rows are
 * replaced by a fixed message naming the user's Face.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    using System.Drawing;

    using Base.Property;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.TextSources;
    using Contests.Settings;
    using Games.ClubGames.Poker.Common.Leaderboards;
    using Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
    using UIComponents;

    internal class ContestParticipantReportPropertiesDescriptor : 
        ReportObjectPropertiesDescriptor<ContestParticipantReportBase>
    {
        public override void Configure()
        {
            WithProperty(contestParticipantReport => contestParticipantReport.FinalPrizes)
                .HasValueDescriptionFormatter(FormatInstantFinalPrizesDescription)
                .HasColorFormatter(FormatFinalPrizesColor);

            WithProperty(contestParticipantReport => contestParticipantReport.Place)
                .HasValueFormatter<string>(FormatPlace)
                .HasColorFormatter(FormatPlaceColor)
                .HasValueDescriptionFormatter(FormatPlaceValueDescription);

            WithProperty(contestParticipantReport => contestParticipantReport.Details)
                .HasValueFormatter<string>(FormatDetails)
                .AsMemo()
                .AsHtml();
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true for a Lottery contest that is not
        /// Completed, or for any row with Unpaid status. Example: a Paid row in a running Lottery
        /// counts as not paid, but a Paid row in a completed Lottery does not.
        /// </summary>
        private static bool IsPrizeNotPaid(ContestParticipantReportBase context) =>
            context.ContestType == ContestType.Lottery && context.ContestStatus != ContestStatus.Completed ||
            context.Status == ContestRankStatus.Unpaid;

        /// <summary>
        /// Null means no description is shown, which is the case when the prize is paid.
        /// </summary>
        private static string? FormatInstantFinalPrizesDescription(ContestParticipantReportBase context) =>
            IsPrizeNotPaid(context) ? "Prize is not paid" : null;

        private static Color? FormatFinalPrizesColor(ContestParticipantReportBase context) =>
            IsPrizeNotPaid(context) ? UserColors.GrayColor : null;

        /// <summary>
        /// Excluded rows show "-". CashDrop, CashDropV2 and Lottery rows show nothing, since place
        /// is not meaningful there. Other rows show the place with group separators, for example
        /// 1234 shows as "1,234".
        /// </summary>
        private static string? FormatPlace(
            (int place, bool valueIsFixed) tuple,
            ContestParticipantReportBase context)
        {
            return context.Status == ContestRankStatus.Excluded
                ? "-"
                : context.ContestType == ContestType.CashDrop || context.ContestType == ContestType.CashDropV2 || context.ContestType == ContestType.Lottery
                    ? null
                    : $"{tuple.place:n0}";
        }

        /// <summary>
        /// Example: a place tuple of (3, true) keeps the default color, and (3, false) is grayed.
        /// </summary>
        private static Color? FormatPlaceColor((int place, bool valueIsFixed) tuple)
            => tuple.valueIsFixed ? null : UserColors.GrayColor;

        /// <summary>
        /// Follows the same cases as FormatPlace. Excluded rows and CashDrop, CashDropV2 and
        /// Lottery rows get no description, since their place cell shows "-" or nothing. Other rows
        /// get "Place is not fixed" only while valueIsFixed is false.
        /// </summary>
        private static string? FormatPlaceValueDescription(
            (int place, bool valueIsFixed) tuple,
            ContestParticipantReportBase context)
        {
            return context.Status == ContestRankStatus.Excluded
                ? null
                : context.ContestType == ContestType.CashDrop ||
                  context.ContestType == ContestType.CashDropV2 ||
                  context.ContestType == ContestType.Lottery
                    ? null
                    : tuple.valueIsFixed ? null : "Place is not fixed";
        }

        /// <summary>
        /// For excluded rows the details text is not formatted at all; only the user's Face is
        /// read.
        /// </summary>
        private static string FormatDetails(BLTextSources details, ContestParticipantReportBase context) =>
            context.Status != ContestRankStatus.Excluded
                ? details.Format()
                : $"Contest is not available for {context.User.Face} players";
    }
}
