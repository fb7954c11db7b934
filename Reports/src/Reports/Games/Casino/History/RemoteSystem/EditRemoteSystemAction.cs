/*
 * Each save request from the form starts its own asynchronous call with the current parameters,
 * and the form closes only after that call's answer has loaded.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    /// <summary>
    /// Opens the selected remote system in its window; what the user saves there is sent to the
    /// server as the system's new parameters.
    /// </summary>
    internal class EditRemoteSystemAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit remote system";
        }

        protected override string Permission
        {
            get { return "Edit remote system (Server Explorer)"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            var remoteSystem = (BLRemoteSystem)selectedObject;
            IServer server = remoteSystem.Server;
            // The form and the save handler share this one parameters instance, so each save sends
            // whatever state it holds at that moment.
            var parameters = new BLRemoteSystemParameters(remoteSystem);
            var form = new EditRemoteSystemForm(parameters);
            form.SaveRequested += () => SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_REMOTE_SYSTEM, server, new object[] { parameters },
                typeof(BLRemoteSystem), (sender, eventArgs) =>
                {
                    // If the answer does not load, the form stays open with the user's values.
                    if (eventArgs.IsLoaded)
                        form.Close();
                });
            form.Show();
        }
    }
}
