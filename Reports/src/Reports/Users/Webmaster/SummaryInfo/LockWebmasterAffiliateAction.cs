/*
 * Passes true to WebmasterStatusAffiliateAction to choose the lock behaviour of that base. It also
 * supplies the Lock caption and the Lock affiliate permission, the same strings that
 * LockWebmasterAction uses.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Resources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    internal class LockWebmasterAffiliateAction : WebmasterStatusAffiliateAction
    {
        public LockWebmasterAffiliateAction()
            : base(true)
        {
        }

        protected override string Permission
        {
            get
            {
                return "Lock affiliate";
            }
        }

        public override string GetCaption()
        {
            return "Lock";
        }
    }
}
