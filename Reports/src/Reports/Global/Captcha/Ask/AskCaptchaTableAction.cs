using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{
    /// <summary>
    /// Asks a captcha of the selected player at the table of the player's game session.
    /// </summary>
    internal abstract class AskCaptchaTableAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Ask CAPTCHA";
        }

        protected override string Permission => "Ask captcha";

        protected override void Execute(BLBase selectedObject)
        {
            AskCaptchaTableActionLogic.Call((IDataForBunUnbanAction)selectedObject, false);
        }
    }
}
