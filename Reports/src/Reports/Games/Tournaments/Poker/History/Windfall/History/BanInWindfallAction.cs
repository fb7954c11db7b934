/*
 * Ban action for windfall player history that reuses the tournament ban action and only changes
 * its caption to "Ban player".
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    internal class BanInWindfallAction : BanInTournamentAction
    {
        public override string GetCaption()
        {
            return "Ban player";
        }
    }
}
