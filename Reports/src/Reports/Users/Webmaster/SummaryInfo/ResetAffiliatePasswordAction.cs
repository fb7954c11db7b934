/*
 * Offers a single-selection Reset password action on the summary report, handing the chosen row's
 * affiliate and server to the shared reset-password logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    internal class ResetAffiliatePasswordAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Reset password";
        }

        protected override string Permission
        {
            get { return "Reset affiliate password"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The selection is cast to the summary row type because the reset logic needs the
            // affiliate object, not the row itself.
            var affiliate = (BLWebmasterSummaryInfo) selectedObject;
            new ResetUserPasswordActionLogic(affiliate.Webmaster, affiliate.Server).Call();
        }
    }
}
