/*
 * Sets how BaseHistoryHandReport columns look: alternate rows are highlighted, and pocket and
 * board cards go through PokerCardsFormatter and are rendered as HTML. Net is colored by
 * MoneySingColorFormatter. The lambda parameter names differ, but all refer to the same report
 * type.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    internal class PokerHistoryHandReportPropertiesDescriptor : Com.Torsatra.ServiceManager.Reports.Base.Property.ReportObjectPropertiesDescriptor<BaseHistoryHandReport> {
        public override void Configure() {
            HasHighlightEvenBand();

            WithProperty(playerPokerHandReport => playerPokerHandReport.PocketCards)
                .HasValueFormatter(new PokerCardsFormatter(false))
                .AsHtml();
            WithProperty(playerPokerHandReport => playerPokerHandReport.BoardCards)
                .HasValueFormatter(new PokerCardsFormatter(false))
                .AsHtml();
            WithProperty(pokerStatisticsHandHistoryReport => pokerStatisticsHandHistoryReport.Net)
                .HasColorFormatter<MoneySingColorFormatter>();
        }
    }
}
