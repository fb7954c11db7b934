using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    /// <summary>
    /// Opens the captcha history of the selected session or tournament player; each report says
    /// when its row has a captcha and how to open it.
    /// </summary>
    internal abstract class ViewCaptchaHistoryAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View captcha history";
        }

        protected override string Permission => "View captcha history";
    }
}
