/*
 * Opens the advertisements window through the Server Explorer action and works it like a user. It
 * waits for the list to load, selects the one advertisement to check its link and image preview,
 * then adds, names and saves a new one. Controls are found by type, or as the control listed right
 * after a caption label, so the test depends on the order in which UiSteps.All lists them. WaitFor
 * pumps Windows messages between checks because the window loads its data while the test keeps the
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// The players' chat advertisements, opened by the Server Explorer's "Add advertisement", against
    /// the server stand-in, which holds one advertisement and its images.
    /// </summary>
    public class AdvertisementsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public AdvertisementsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static void WaitFor(Func<bool> condition, string what)
        {
            // Polls up to 100 times, 50 ms apart, about five seconds in all, and processes pending
            // messages so queued loads and callbacks can finish.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // The condition is checked once more after the loop, so a last-moment success still
            // passes; on failure the message says what did not happen.
            Assert.True(condition(), what);
        }

        [Fact]
        public async Task Advertisements_window_loads_the_list_and_the_selected_one_s_preview_and_saves_a_new_one()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            // With AutoInstall off, creating the window does not install a Windows Forms
            // synchronization context on this thread, so the test's awaits go on as before. It is
            // turned back on in finally.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                // The action is found by its caption among the explorer's actions.
                IAction add = explorer.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Add advertisement");
                add.Call(new ActionArgs(explorer));
                Form window = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Advertisements");
                List<Control> controls = UiSteps.All(window).ToList();
                ListBox list = controls.OfType<ListBox>().Single();
                WaitFor(() => list.Items.Count == 1, "the list loaded");
                Assert.Equal("Weekend bonus", list.Items[0].ToString());

                list.SelectedIndex = 0;
                // The link editor is the control right after its caption label.
                Assert.Equal("http://localhost/bonus", controls[controls.IndexOf(controls.Single(control => control.Text == "Link URL")) + 1].Text);
                PictureBox preview = controls.OfType<PictureBox>().Single();
                // The preview image arrives after the selection, so it is polled for.
                WaitFor(() => preview.Image != null, "the preview loaded");

                controls.OfType<Button>().Single(button => button.Text == "Add").PerformClick();
                // Add appends an advertisement and selects it, so the selection moves to the
                // second entry.
                Assert.Equal(1, list.SelectedIndex);
                controls[controls.IndexOf(controls.Single(control => control.Text == "Name")) + 1].Text = "Free spins";
                controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                // Saving closes the window, whether by disposing or by hiding it, so both count.
                WaitFor(() => window.IsDisposed || !window.Visible, "the window closed on saving");
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
