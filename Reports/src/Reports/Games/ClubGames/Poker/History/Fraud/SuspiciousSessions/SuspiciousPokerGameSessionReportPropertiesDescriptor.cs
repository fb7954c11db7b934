/*
 * Configures the grid presentation of suspicious session rows: even bands are highlighted, Graph
 * is drawn as a sparkline, table attributes are joined into one string, and high loss and won
 * percentages are colored red.
 */
using System.Collections.Generic;
using System.Drawing;

using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;

internal class SuspiciousPokerGameSessionReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<SuspiciousPokerGameSessionReport>
{
    public override void Configure()
    {
        HasHighlightEvenBand();
        
        WithProperty(suspiciousPokerGameSessionReport => suspiciousPokerGameSessionReport.Graph).AsSparkline();

        WithProperty(suspiciousPokerGameSessionReport => suspiciousPokerGameSessionReport.TableAttributes)
            .HasValueFormatter<string>(FormatTableAttributes);

        WithProperty(suspiciousPokerGameSessionReport => suspiciousPokerGameSessionReport.LossPercent)
            .HasColorFormatter(FormatPercentColor);

        WithProperty(suspiciousPokerGameSessionReport => suspiciousPokerGameSessionReport.WonPercent)
            .HasColorFormatter(FormatPercentColor);
    }

    /// <summary>
    /// Short names are joined by single spaces, so two attributes become "A B" and an empty list
    /// yields an empty string.
    /// </summary>
    private static string FormatTableAttributes(IReadOnlyList<string> tableAttributes)
    {
        return string.Join(" ", tableAttributes);
    }

    /// <summary>
    /// The threshold is inclusive: 75 returns red, while 74.99 returns null and the default color
    /// applies.
    /// </summary>
    private static Color? FormatPercentColor(decimal value)
    {
        return value >= 75 ? UserColors.RedColor : (Color?)null;
    }
}
