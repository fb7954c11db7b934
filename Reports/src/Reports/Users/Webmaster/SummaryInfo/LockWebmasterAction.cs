/*
 * Locks the selected affiliates by passing true to the shared status action, which then acts only
 * on rows whose status is Active. The permission string and caption identify this variant.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Resources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    internal class LockWebmasterAction : WebmasterStatusAction
    {
        public LockWebmasterAction()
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
