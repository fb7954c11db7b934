/*
 * Sets how the Active and BBJ win stats columns of PokerBoostPoolsReport are shown. Active becomes
 * the text Enabled or Disabled and is grayed when disabled; BBJ stats show one "amount (hands)"
 * line per jackpot, with an HTML tooltip that lists each jackpot's payouts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class PokerTableGroupReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<PokerBoostPoolsReport>
    {
        public override void Configure()
        {
            WithProperty(pokerTableGroupReport => pokerTableGroupReport.Active)
                .HasValueFormatter(FormatActiveValue)
                .HasColorFormatter(FormatActiveColor);

            WithProperty(report => report.BbjWinStats)
                .HasValueFormatter(FormatBbjWinValueList)
                .HasValueDescriptionFormatter(FormatBbjWinTooltipList)
                .AsValueDescriptionHtml();

        }
            
        private static string FormatActiveValue(bool active)
        {
            return active ? "Enabled" : "Disabled";
        } 

        private static Color? FormatActiveColor(bool active)
        {
            // A null color keeps the cell's default color, so only disabled entries are recolored.
            return active ? default(Color?) : UserColors.GrayColor;
        }

        /// <summary>
        /// For two entries, one with amount 100 and 3 hands and one with 50 and 1 hand, the cell
        /// reads "100 (3)" and "50 (1)" on two lines, each formatted with the server's format
        /// provider.
        /// </summary>
        private static string FormatBbjWinValueList(SummableValues<BbjWinStats> list, PokerBoostPoolsReport context)
        {
            return String.Join(
                Environment.NewLine,
                list.Objects.Select(value => FormatBbjWinValue(value, context)));
        }

        private static string FormatBbjWinValue(BbjWinStats value, BLReportBase context)
        {
            return string.Format(context.ServerFormatProvider, "{0} ({1})", value.Amount, value.Hands);
        }

        /// <summary>
        /// The tooltip blocks of different jackpots are separated by an empty line.
        /// </summary>
        private static string FormatBbjWinTooltipList(SummableValues<BbjWinStats> list, PokerBoostPoolsReport context)
        {
            return String.Join(
                Environment.NewLine + Environment.NewLine, 
                list.Objects.Select(value => FormatBbjWinTooltip(value, context)));
        }

        /// <summary>
        /// The jackpot whose Id equals the report's JakcpotId is marked as current and always gets
        /// the hands line, even with a zero amount; for the others the hands line appears only when
        /// HandsAmount is above zero, and the other tables line only when OtherAmount is above
        /// zero.
        /// </summary>
        private static string FormatBbjWinTooltip(BbjWinStats value, PokerBoostPoolsReport context)
        {
            var tooltip = new List<string>();
            var isCurrentJp = value.Id.Equals(context.JakcpotId);
            var jpName = isCurrentJp 
                ? value.Name + " (current JP)" 
                : value.Name;

            tooltip.Add($"<b>{jpName}</b>");

            var formatProvider = context.ServerFormatProvider;
            if (isCurrentJp || value.HandsAmount > Money.ZERO)
            {
                tooltip.Add(
                    $"  {value.HandsAmount.ToString(formatProvider)} paid to all participants {value.Hands} BBJ hands");
            }

            if (value.OtherAmount > Money.ZERO)
            {
                tooltip.Add($"  {value.OtherAmount.ToString(formatProvider)} paid to all players playing at other tables of this setting when BBJ hand happened");
            }

            return String.Join(Environment.NewLine, tooltip);
        }
    }
}
