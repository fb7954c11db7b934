/*
 * Renders a contest's instant-prize value in a report column. The cell text is the paid total, a
 * description line counts paid prizes against the overall limit, and a progress bar shows the paid
 * share in a color that depends on the contest status. The constructor registers these three
 * formatters with the base descriptor and marks the value as memo-style.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    class ContestInstantPrizePropertyDescriptor : ReportPropertyDescriptor<InstantPrize>
    {
        public ContestInstantPrizePropertyDescriptor()
        {
            HasValueFormatter(Format);
            HasValueDescriptionFormatter(FormatDescription);
            HasProgressValueFormatter(FormatProgress);
            AsMemo();
        }

        private static string Format(InstantPrize value, BLReportBase context)
        {
            // A new ContestTotalPaidFormatter is created on every call, and only the
            // ContestTotalPaid part of the InstantPrize is formatted.
            return new ContestTotalPaidFormatter().Format(value.ContestTotalPaid, context);
        }

        private static string FormatDescription(InstantPrize instantPrize, BLReportBase context)
        {
            var limitToDistribute = instantPrize.InstantPrizesCount;
            var totalLimit = instantPrize.InstantPrizesCountTotalLimit;
            var formatProvider = context.ServerFormatProvider;

            // The branches are checked in order. For example, 3 paid with a limit of 10 gives
            // "Paid 3/10 prizes", 3 paid with no limit gives "Paid 3 prizes", and 0 paid with a
            // limit of 10 gives "10 prizes". When neither count is positive there is no
            // description and null is returned.
            if (limitToDistribute > 0 && totalLimit > 0)
            {
                return string.Format(formatProvider, "Paid {0}/{1} prizes", limitToDistribute, totalLimit);
            }

            if (limitToDistribute > 0)
            {
                return string.Format(formatProvider, "Paid {0} prizes", limitToDistribute);
            }

            if (totalLimit > 0)
            {
                return string.Format(formatProvider, "{0} prizes", totalLimit);
            }

            return null;
        }

        private static ProgressValue FormatProgress(InstantPrize value)
        {
            var limitToDistribute = (decimal)value.InstantPrizesCount;
            var totalLimit = (decimal)value.InstantPrizesCountTotalLimit;
            // Both counts are cast to decimal first, so 3 of 10 gives 0.3 before scaling by
            // PERCENTS. With integer division it would give 0. The totalLimit > 0 check keeps a
            // zero limit from dividing by zero and leaves the bar empty.
            var completeness = limitToDistribute > 0 && totalLimit > 0 ? (limitToDistribute / totalLimit) * ConversionConsts.PERCENTS : 0;
            // Completed contests get a gray bar, and every other status gets light blue.
            var color = value.ContestStatus == ContestStatus.Completed ? Color.LightGray : Color.LightBlue;
            return new ProgressValue(completeness, color);
        }
    }
}
