/*
 * Formats OpponentTournamentReport cells by making HeroPlace bold when HeroPrize is above zero and
 * OpponentPlace bold when OpponentPrize is above zero. Otherwise the style is null and no override
 * applies, so an OpponentPrize of 0 leaves OpponentPlace in its default style.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using System.Drawing;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    class OpponentTournamentReportPropertyDescriptor : ReportObjectPropertiesDescriptor<OpponentTournamentReport>
    {
        public override void Configure()
        {
            WithProperty(report => report.HeroPlace)
                .HasFontStyleFormatter(report => report.HeroPrize > Money.ZERO ? FontStyle.Bold : (FontStyle?)null);

            WithProperty(report => report.OpponentPlace)
                .HasFontStyleFormatter(report => report.OpponentPrize > Money.ZERO ? FontStyle.Bold : (FontStyle?)null);
        }
    }
}
