/*
 * Logs in as the administrator, loads the Player Explorer's "Windfall history" report for one
 * player and checks that, with its rows selected, banning is enabled and unbanning is not. It then
 * runs the ban action on the UI thread while a WinForms timer watches for the modal dialog, enters
 * 30 minutes and confirms. The test waits for the ObjectsChanged notification that follows the
 * request, reloads the report and reads the row's BanInfo by reflection to check the minutes and
 * the ban type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Tournaments
{
    /// <summary>
    /// Banning a player in a windfall run from the player's windfall history (Player Explorer),
    /// against the server stand-in (its data file holds carol's running run, Windfall 5).
    /// </summary>
    public class WindfallBanTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Shared by every test in the class through IClassFixture; only its Url is used here.
        /// </summary>
        private readonly GameServerFixture server;

        public WindfallBanTests(GameServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public async Task PlayerWindfallHistory_BansThePlayerOfARunningRun_ForTheMinutesChosen()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The player is identified only by this GUID, and the report context receives it as
            // the object whose history is loaded.
            var carol = new BLUser(logged) { Guid = new BLGUID(new BLBaseGUID(0L, 77L), logged) };
            ReportDescriptor descriptor = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer").ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Windfall history");
            var history = new ReportGridContext(descriptor, logged, carol);
            Assert.True((await history.LoadAsync()).IsLoaded);
            // Selects every loaded row, so the action states and the ban below apply to that
            // selection.
            history.Select(history.Rows);
            IAction ban = descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Ban player");
            IAction unban = descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Unban player");
            Assert.Equal(ActionState.Enabled, history.GetActionState(ban));
            Assert.Equal(ActionState.Disabled, history.GetActionState(unban));

            var changed = new List<Type>();
            // Collects every changed type reported during the action; the handler is detached once
            // the UI step returns because ObjectsChanged is a static event.
            EventHandler<ObjectsChangedEventArgs> onChanged = (sender, e) => changed.AddRange(e.Types);
            SimplifiedServiceCall.ObjectsChanged += onChanged;
            string caption = null;
            UiSteps.OnUiThread(() =>
            {
                // The timer must be started before RunAction, because showing the dialog modally
                // blocks that call; the ticks still fire inside the modal message loop.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    // Each 50 ms tick looks for any modal form, and it stops the timer before
                    // touching the dialog so the dialog is filled in only once.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    caption = dialog.Text;
                    // Single() throws unless the dialog has exactly one NumericUpDown, which is
                    // the minutes field.
                    dialog.Controls.OfType<NumericUpDown>().Single().Value = 30;
                    // Setting DialogResult on a modal form closes it and returns OK to the code
                    // that opened it.
                    dialog.DialogResult = DialogResult.OK;
                };
                timer.Start();
                history.RunAction(ban);
                // Keeps pumping messages after the dialog closes until a change notification
                // arrives, so the ban has reached the server before the assertions.
                UiSteps.PumpUntil(() => changed.Count > 0);
                timer.Dispose();
            });
            SimplifiedServiceCall.ObjectsChanged -= onChanged;
            Assert.Equal("Ban carol", caption);
            // Assert.Single fails if the action reported no changed type or more than one.
            Assert.Equal(descriptor.TargetObjectType, Assert.Single(changed));

            Assert.True((await history.LoadAsync()).IsLoaded);
            // BanInfo, Minutes and Type are read by name, so renaming them compiles but fails here
            // at run time.
            object banInfo = history.Rows.Single().GetType().GetProperty("BanInfo").GetValue(history.Rows.Single());
            Assert.Equal(30, banInfo.GetType().GetProperty("Minutes").GetValue(banInfo));
            Assert.Equal(new BLBaseGUID(0L, 1L), banInfo.GetType().GetProperty("Type").GetValue(banInfo));
        }
    }
}
