/*
 * A single-selection action that offers token renewal for one tamper token. CheckState reads the
 * token's current status and compares it with the status constants cached for that token's server.
 * Execute hands the token and the controller's current report context to RenewTokenActionLogic and
 * calls it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    internal class RenewTokenAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Renew token";
        }

        protected override string Permission
        {
            get
            {
                return "Renew TamperToken";
            }
        }
		
		/// <summary>
		/// Returns true only for the Active and CannotObtainNewTokenActive statuses. The cast
		/// assumes the selected object is a BLTamperToken, and any other type throws.
		/// </summary>
		protected override bool CheckState(BLBase selectedObject)
        {
            BLTamperToken tamperToken = (BLTamperToken) selectedObject;
            BLTamperTokenStatuses tTokenStatuses = SessionDataCache.Instance[tamperToken.Server].Constants.TamperTokenStatuses;
            BLBaseGUID tStatus = tamperToken.Status.Selected;
            return tStatus.Equals(tTokenStatuses.Active) || tStatus.Equals(tTokenStatuses.CannotObtainNewTokenActive);
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            new RenewTokenActionLogic((BLTamperToken) selectedObject, controller.CurrentReportContext).Call();
        }
    }
}
