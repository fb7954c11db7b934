/*
 * The tamper-token action that sends the renew method call. It uses a localized caption from
 * resources and, unlike the edit-comment logic, passes a report context and no showMessage
 * argument.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    internal class RenewTokenActionLogic : BaseTamperTokenActionLogic
    {
        public RenewTokenActionLogic(BLTamperToken tamperToken, IReportContext reportContext)
            : base(tamperToken, Resources.RENEW_TOKEN, MethodIdCM.RENEW_TAMPER_TOKEN, reportContext)
        {
        }
    }
}
