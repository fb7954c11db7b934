/*
 * Configures how PokerTournamentStatisticsHistoryReport columns are formatted, giving the Net
 * amount the MoneySingColorFormatter colour formatter.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory
{
    internal class PokerTournamentStatisticsHistoryReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<PokerTournamentStatisticsHistoryReport>
    {
        /// <summary>
        /// No property other than Net is configured here.
        /// </summary>
        public override void Configure()
        {
            WithProperty(pokerTournamentStatisticsReport => pokerTournamentStatisticsReport.Net)
                .HasColorFormatter<MoneySingColorFormatter>();
        }
    }
}
