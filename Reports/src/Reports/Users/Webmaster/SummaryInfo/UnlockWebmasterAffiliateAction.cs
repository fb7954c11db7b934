/*
 * Passes false to WebmasterStatusAffiliateAction to choose the unlock behaviour of that base. It
 * also supplies the Unlock caption and the Unlock affiliate permission, the same strings that
 * UnlockWebmasterAction uses.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Resources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    internal class UnlockWebmasterAffiliateAction : WebmasterStatusAffiliateAction
    {
        public UnlockWebmasterAffiliateAction()
            : base(false)
        {
        }

        protected override string Permission
        {
            get
            {
                return "Unlock affiliate";
            }
        }

        public override string GetCaption()
        {
            return "Unlock";
        }
    }
}
