/*
 * Captcha history action for poker hand rows: enabled only when the hand has a captcha, it opens
 * the history for the hand's game session.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    internal class ViewCaptchaHistoryPokerHandAction : ViewCaptchaHistoryTableHandAction {
        /// <summary>
        /// The cast throws if the selected row does not implement IPlayerPokerHand.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
            => ((IPlayerPokerHand)selectedObject).HasCaptcha;

        protected override void Execute(BLBase selectedObject) {
            Execute(((IPlayerPokerHand)selectedObject).GameSessionId, selectedObject.Server);
        }
    }
}
