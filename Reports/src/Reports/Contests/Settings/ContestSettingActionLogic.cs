/*
 * Opens a contest setting for editing. Edit fetches the setting from the server by id, shows it in
 * a non-modal properties window, and waits for it to close. On OK the edited object goes back to
 * the server. On a failed load or any other close, onCancel runs instead. The server and links
 * manager are held for the object's life; the links manager is not used by Edit.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport;
    using Com.Torsatra.ServiceManager.ReportsBase;
    using Com.Torsatra.ServiceManager.TransportLayer;

    /// <summary>
    /// Edits a contest setting: reads it from the server, opens it in the properties window and
    /// sends it back when the admin saves.
    /// </summary>
    internal class ContestSettingActionLogic
    {
        private readonly IServer server;
        private readonly ILinksManager linksManager;

        public ContestSettingActionLogic(IServer server, ILinksManager linksManager)
        {
            this.server = server;
            this.linksManager = linksManager;
        }

        /// <summary>
        /// Being async void, it returns to the caller at the first await and cannot be awaited; an
        /// exception after that point is not passed back to the caller.
        /// </summary>
        public async void Edit(BLBaseGUID id, IWin32Window owner, Action onCancel)
        {
            // The id is sent in its prepared form, and the reply is expected to hold a
            // ContestSettingTransportConverter.
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CONTEST_SETTINGS_WIZARD, server,
                new object[] { id.PrepareGuid() }, typeof(ContestSettingTransportConverter));
            // A reply that did not load, or that holds no converter, gives null and is treated
            // like a cancel.
            ContestSetting setting = args.IsLoaded ? args.Objects.OfType<ContestSettingTransportConverter>().FirstOrDefault()?.ContestSetting : null;
            if (setting == null)
            {
                onCancel?.Invoke();
                return;
            }
            var form = new ObjectPropertiesForm(setting, true);
            // The handler reads the same setting object the form edited, so the changes made in
            // the window are what gets sent.
            form.FormClosed += (sender, closed) =>
            {
                // Only DialogResult.OK saves; closing with any other result calls onCancel. The
                // save call is not awaited, so no result or failure from it reaches this method.
                if (form.DialogResult == DialogResult.OK)
                    SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_CONTEST_SETTINGS, server,
                        new object[] { ContestSettingTransportConverter.CreateTransport(setting, server) });
                else
                    onCancel?.Invoke();
            };
            // Shows the window without blocking; Edit finishes while the window stays open.
            form.Show(owner);
        }
    }
}
