using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
    /// <summary>
    /// Changes the status of the one selected player; offered while the player is enabled and not
    /// already in the status the action gives.
    /// </summary>
    internal abstract class ChangePlayerStatusAction : SingleSelectionAction
    {
        protected abstract ChangePlayerStatusBean.ActionTypes ActionType { get; }

        protected override bool CheckState(BLBase selectedObject)
        {
            var player = (BLPlayerSummaryInfo)selectedObject;
            return ChangePlayerStatusActionLogic.CanChange(player, ActionType);
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var bean = new ChangePlayerStatusBean(ActionType, new BLBaseGUID[] { selectedObject.Guid });
            new ChangePlayerStatusActionLogic(bean, controller.CurrentServer, controller.CurrentReportContext).Call();
        }
    }
}
