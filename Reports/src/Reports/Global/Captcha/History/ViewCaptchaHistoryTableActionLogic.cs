/*
 * Opens the captcha history window for table sessions: each public overload builds a
 * CaptchaHistoryTableService and hands it to one presenter over a new CaptchaHistoryForm. Starting
 * from a player object allows asking a captcha and preselects none. Starting from an id and server
 * passes no player object, disallows asking and can preselect captchaId.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal static class ViewCaptchaHistoryTableActionLogic
    {
        public static void Call(IDataForBunUnbanAction player)
        {
            Call(new CaptchaHistoryTableService(player.EntityId, player.Server, player), null, true);
        }

        public static void Call(BLBaseGUID gameSessionId, IServer server, BLBaseGUID captchaId)
        {
            Call(new CaptchaHistoryTableService(gameSessionId, server, null), captchaId, false);
        }

        private static void Call(CaptchaHistoryService service, BLBaseGUID captchaId, bool canAskCaptcha)
        {
            CaptchaHistoryPresenter captchaHistoryPresenter = new CaptchaHistoryPresenter(new CaptchaHistoryForm(), service, captchaId, canAskCaptcha);
            captchaHistoryPresenter.Show();
        }
    }
}
