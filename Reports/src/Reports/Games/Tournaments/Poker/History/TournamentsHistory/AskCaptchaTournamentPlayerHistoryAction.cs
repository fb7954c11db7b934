/*
 * Restricts the ask-CAPTCHA action on tournament player history rows. Both conditions must hold:
 * the player has no place yet, and the tournament status passes the base CheckTournamentStatus
 * check.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
    internal class AskCaptchaTournamentPlayerHistoryAction : AskCaptchaTournamentAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            BLBasePlayerSitNGoHistory history = (BLBasePlayerSitNGoHistory)selectedObject;
            return !history.PlayerHasPlace && CheckTournamentStatus(history.Status);
        }
    }
}
