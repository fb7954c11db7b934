/*
 * Gives derived actions a static entry that opens the table captcha history for an id and server,
 * with no captcha preselected.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal abstract class ViewCaptchaHistoryTableHandAction : ViewCaptchaHistoryAction
    {
        protected static void Execute(BLBaseGUID gameSessionId, IServer server)
        {
            ViewCaptchaHistoryTableActionLogic.Call(gameSessionId, server, null);
        }
    }
}
