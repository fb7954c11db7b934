/*
 * Opens the tournament captcha history for the selected object, which must implement
 * IDataForBunUnbanAction or the cast throws InvalidCastException.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal abstract class ViewCaptchaHistoryTournamentAction : ViewCaptchaHistoryAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            ViewCaptchaHistoryTournamentActionLogic.Call((IDataForBunUnbanAction)selectedObject);
        }
    }
}
