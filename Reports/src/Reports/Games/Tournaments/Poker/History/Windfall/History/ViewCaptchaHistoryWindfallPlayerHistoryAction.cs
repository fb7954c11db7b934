/*
 * Enables the CAPTCHA history view for a windfall player history row only when its HasCaptcha is
 * true; the cast requires the selected object to be a BLPlayerPokerWindfallHistory.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    internal class ViewCaptchaHistoryWindfallPlayerHistoryAction : ViewCaptchaHistoryTournamentAction
    {
        protected override bool CheckState(BLBase selectedObject)
            => ((BLPlayerPokerWindfallHistory) selectedObject).HasCaptcha;
    }
}
