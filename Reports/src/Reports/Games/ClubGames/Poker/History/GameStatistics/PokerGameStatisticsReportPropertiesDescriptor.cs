/*
 * Gives the report's Net and BB/100 columns colour formatters that show each value by its sign.
 * Configure is meant to be called by the ReportObjectPropertiesDescriptor base; the other columns
 * keep default formatting.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics
{

    using BaseUI.Property;
    using Com.Torsatra.ServiceManager.Reports.Base.Property;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics;
    using ServiceManager.Reports.Reports.Common.Formatters;


    class PokerGameStatisticsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<PokerGameStatisticsReport>
    {
        public override void Configure()
        {
            // The Money formatter handles AmountWon, and the decimal formatter handles Bb100; each
            // matches its property's type.
            WithProperty(pokerGameStatisticsReport => pokerGameStatisticsReport.AmountWon)
                .HasColorFormatter<MoneySingColorFormatter>();

            WithProperty(pokerGameStatisticsReport => pokerGameStatisticsReport.Bb100)
                .HasColorFormatter<DecimalSingColorFormatter>();
        }
    }
}
