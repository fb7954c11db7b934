/*
 * Configures the tournament players report. The status cell is grayed for unregistered players.
 * The prize cell shows the formatted amount only when the player is neither registered nor
 * unregistered and the tournament is not in late registration with LR protection on; in every
 * other case it shows a dash.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class TournamentPlayersReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLBaseTournamentPlayers>
    {
        public override void Configure()
        {
            this.WithProperty(tournamentPlayers => tournamentPlayers.Status)
                .HasColorFormatter(FormatStatusColor);

            this.WithProperty(tournamentPlayers => tournamentPlayers.Prize)
                .HasValueFormatter<string>(FormatPrize);
        }

        private static Color? FormatStatusColor(BLBaseTournamentPlayers context)
        {
            // default(Color?) is null, so every status other than Unregistered gets no color
            // override.
            return context.StatusType == TournamentPlayerStatus.Unregistered ? UserColors.GrayColor : default(Color?);
        }

        private static string FormatPrize(Money prize, BLBaseTournamentPlayers context)
        {
            var tournamentPlayerStatus = context.StatusType;
            var isPlayerVisible =
                TournamentPlayerStatus.Registered != tournamentPlayerStatus &&
                !(TournamentPlayerStatus.Unregistered == tournamentPlayerStatus);

            // For example, in a LateRegistration tournament with LrProtection true, even a
            // finished player shows "-". The same player in a Running tournament shows the prize
            // formatted with the server's format provider.
            var isLrProtection = TournamentStatus.LateRegistration.Equals(context.TournamentStatus) && context.LrProtection;

            return isPlayerVisible && !isLrProtection ? prize.ToString(context.ServerFormatProvider) : "-";
        }
    }
}
