/*
 * Cancels one selected player notification. Execute names it in a yes-or-no question, sends its id
 * by the cancel method, and reloads the report when the call loads.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    /// <summary>
    /// Cancels the selected notification after a question, then loads the list again.
    /// </summary>
    internal class CancelNotificationAction : SingleSelectionAction
    {
        public override string GetCaption() => "Cancel notification";

        protected override string Permission => "Cancel player notification";

        protected override async void Execute(BLBase selectedObject, IController controller)
        {
            // This cast throws an exception for any selected object that is not a notification
            // list row.
            var notification = (BLPlayerNotificationListItem)selectedObject;
            if (MessageHelper.ShowQuestionMessageYesNo($"Cancel the notification '{notification.Name}'?") != DialogResult.Yes)
                return;
            // Read before the await, so the reload reaches the report that started the action.
            IReportContext report = controller.CurrentReportContext;
            // The call goes to the server the row came from, not to the controller's current
            // server.
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CANCEL_PLAYER_NOTIFICATION, notification.Server,
                new object[] { TLConverter.PrepareGuid(notification.Guid) }, typeof(BLPlayerNotificationListItem));
            // A failed call or a missing report context means no reload.
            if (args.IsLoaded)
                report?.ReloadReport();
        }
    }
}
