/*
 * Opens one player notification for editing. Execute loads the full notification by the selected
 * row's id, runs the Prepare hook on it, then passes it to the base save-and-open flow. That flow
 * saves by the set-notification method and fully reloads the list.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    /// <summary>
    /// Loads the selected player notification, opens it for editing and saves it when the admin
    /// confirms; the list is then loaded again.
    /// </summary>
    internal class OpenNotificationAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption() => "Open notification";

        protected override string Permission => "Edit player notification";

        protected override MethodId SaveMethodId => MethodIdCM.SET_PLAYER_NOTIFICATION;

        protected override bool FullReloadAfterSave => true;

        /// <summary>
        /// Runs on the loaded notification before it opens; it is empty here, so a subclass can
        /// change the notification first.
        /// </summary>
        protected virtual void Prepare(BLPlayerNotification notification)
        {
        }

        protected override async void Execute(BLBase selectedObject)
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYER_NOTIFICATION, selectedObject.Server,
                new object[] { TLConverter.PrepareGuid(selectedObject.Guid) }, typeof(BLPlayerNotification));
            // Nothing opens unless the call succeeds and returns a BLPlayerNotification; when
            // there are several, the first one found is used.
            BLPlayerNotification notification = args.IsLoaded ? args.Objects.OfType<BLPlayerNotification>().FirstOrDefault() : null;
            if (notification != null)
            {
                Prepare(notification);
                base.Execute(notification);
            }
        }
    }
}
