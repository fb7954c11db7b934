/*
 * Captcha request action for windfall player history rows. It is enabled only when the player has
 * no place and the base tournament status check passes for the row's status. The selected object
 * must be a BLPlayerPokerWindfallHistory, or the cast throws.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    internal class AskCaptchaWindfallPlayerHistoryAction : AskCaptchaTournamentAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            BLPlayerPokerWindfallHistory info = (BLPlayerPokerWindfallHistory) selectedObject;
            return !info.PlayerHasPlace && CheckTournamentStatus(info.Status);
        }
    }
}
