/*
 * Configures how two ContestReport columns render. InstantPrizes uses
 * ContestInstantPrizePropertyDescriptor, and the status text and color depend on the row's Visible
 * flag.
 */
using System.Drawing;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    class ContestReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<ContestReport>
    {
        public override void Configure()
        {
            SetPropertyDescriptor(
                contestReport => contestReport.InstantPrizes,
                new ContestInstantPrizePropertyDescriptor());

            WithProperty(contestReport => contestReport.StatusString)
                .HasValueFormatter<string>(FormatStatus)
                .HasColorFormatter(FormatStatusColor);
        }

        private static string FormatStatus(string status, ContestReport context)
        {
            // For a hidden contest, a status S is shown as "S (Hidden)". Visible contests show S
            // unchanged.
            if (!context.Visible)
            {
                return status + " (Hidden)";
            }

            return status;
        }

        private static Color? FormatStatusColor(ContestReport context)
        {
            if (!context.Visible)
            {
                // Hidden contests get the gray user color. Visible ones return null, so no color
                // is set.
                return UserColors.GrayColor;
            }

            return null;
        }
    }
}
